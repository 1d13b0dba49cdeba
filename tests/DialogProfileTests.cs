/*
 * Checks the profile panel and the pop-up dialog through the start program, each test beginning
 * with Play.Fresh on a new save folder. Profile labels and perk timers come from GameSave values
 * set before the panel opens, and the chosen voice must come back after a restart.
 * PopUpMessage.Initialization is checked for scene text, mapping named buttons to fixed slots with
 * localized labels, and line wrapping in English and Chinese.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>J17 and J18: the profile panel and the dialog through the start program, and the dialog's wrapping.</summary>
public class DialogProfileTests
{
	static bool Active(Player player, string path) { return player.Find(path).gameObject.activeSelf; }

	static string Text(Player player, string path) { return Play.Get<TextMesh>(player, path).text; }

	[Fact]
	public void ProfileShowsTheRecordAndPerksAndRemembersTheVoiceChosenInChinese()
	{
		Player player = Play.Fresh("zh_TW.UTF-8");
		GameSave save = GameManager.gameSave;
		// 4 played and 3 won give 3 wins, 1 loss and a 75 % win rate in the labels below.
		save.Achievement_Played = 4;
		save.Achievement_Win = 3;
		// Title level 2 with exp value 4 shows 2/4 on the bar and a clip rect starting at x -0.5.
		save.CurrentTitleLevel = 2;
		save.CurrentTitleLevelExp = 4;
		// The commission perk ends 2 days 1 hour from now, so its day label reads 2 and its timer
		// is coloured, while the other perks stay grey.
		save.removeCommision = DateTimeOffset.UtcNow.AddDays(2).AddHours(1).ToUnixTimeSeconds();
		player.Wait(0.05f);
		player.Run("click Menu/btn_Profile");
		player.Wait(0.6f);

		const string p = "Profile/Panel/";
		Assert.Equal(save.PlayerName, Text(player, p + "Name"));
		Assert.Equal("10,000", Text(player, p + "Coins"));
		Assert.Equal("3勝", Text(player, p + "Win"));
		Assert.Equal("1敗", Text(player, p + "Lost"));
		Assert.Equal("75 % 勝率", Text(player, p + "WinRate"));
		Assert.Equal("2", Text(player, p + "Title/Level"));
		Assert.Equal("2/4", Text(player, p + "Title/Bar/Exp/Percentage"));
		Assert.Equal(-0.5f, Play.Get<tk2dClippedSprite>(player, p + "Title/Bar/Exp").ClipRect.x);

		const string items = p + "Group/Items/";
		Assert.Equal(new Color(0, 253f / 255f, 254f / 255f, 1), Play.Get<TextMesh>(player, items + "Commision/Timer/Timer").color);
		Assert.Equal("2 天", Text(player, items + "Commision/Timer/Day"));
		foreach (string perk in new[] { "ExpDouble", "AdFree", "VIP" })
			Assert.Equal(Color.grey, Play.Get<TextMesh>(player, items + perk + "/Timer/Timer").color);
		Assert.False(Active(player, p + "VIP"));

		// Choosing Woman_2 moves the check mark off Man_1; after a restart over the same save,
		// index 2 is read back and the mark shows again.
		player.Run("click " + p + "Voice/Woman_2");
		Assert.True(Active(player, p + "Voice/Woman_2/Check") && !Active(player, p + "Voice/Man_1/Check"));
		player.Run("click " + p + "btn_Close");
		player.Wait(1);
		Assert.False(Active(player, "Profile/Panel"));

		player = Play.Restart("zh_TW.UTF-8");
		Assert.Equal(2, GameManager.gamePlay_Manager.player_Voice_Index);
		player.Run("click Menu/btn_Profile");
		Assert.True(Active(player, p + "Voice/Woman_2/Check") && !Active(player, p + "Voice/Man_1/Check"));
	}

	[Fact]
	public void DialogFillsItsTextForTheSceneAndLaysOutNamedLocalizedButtons()
	{
		Player player = Play.Fresh("zh_TW.UTF-8");
		PopUpMessage popUp = Play.Get<PopUpMessage>(player, "Dialog/PopUpMessage");
		GameManager.currentScene = CurrentScene.GameOver;
		GameManager.gameOver_Manager.currentPPC = 250;
		// With currentPPC 250 the GameOver text offers 500 per card, twice that value. Named
		// buttons land in fixed slots: Leave in btn_pop_No, Double in btn_pop_Leave, Next in
		// btn_pop_Yes.
		popUp.Initialization(GameManager.TextString("Others", "Dialog_GameOver", "ZH_TW"), new[] { "Leave", "Double", "Next" }, (int)PopUpType.Continue);
		player.Wait(0.6f);

		const string w = "Dialog/PopUpMessage/Window/";
		Assert.Equal(Vector3.one, player.Find("Dialog/PopUpMessage/Window").localScale);
		Assert.Equal("要再來一局嗎？可加倍為每張 $ 500，\n或離開牌桌。", Text(player, w + "Text"));
		Assert.Equal(Text(player, w + "Text"), Text(player, w + "Text/Shadow"));
		string[] buttons = { "btn_pop_No", "btn_pop_Leave", "btn_pop_Yes" };
		string[] labels = { "離開", "加倍", "下一局" };
		for (int i = 0; i < 3; i++)
		{
			Assert.Equal(labels[i], Text(player, w + buttons[i] + "/Text"));
			// The three slots sit at x -2.7, 0 and 2.7.
			Assert.Equal(2.7f * (i - 1), player.Find(w + buttons[i]).localPosition.x, 3);
		}

		// A single Close button uses only the first slot, moved to x 0, with a localized label.
		popUp.Initialization("好", new[] { "Close" }, 0);
		Assert.True(Active(player, w + "btn_pop_No") && !Active(player, w + "btn_pop_Leave") && !Active(player, w + "btn_pop_Yes"));
		Assert.Equal("關閉", Text(player, w + "btn_pop_No/Text"));
		Assert.Equal(0f, player.Find(w + "btn_pop_No").localPosition.x);
	}

	[Fact]
	public void DialogWrapsEnglishAtWordsWithinFortyAndChineseEveryTwentyCharacters()
	{
		Player player = Play.Fresh();
		PopUpMessage popUp = Play.Get<PopUpMessage>(player, "Dialog/PopUpMessage");
		// Lines break at spaces within 40 characters: the first line has 39, and adding " room."
		// would make 45; a word longer than 40 gets a line of its own.
		popUp.Initialization("You need 1,500 more coins to enter this room. Buy more coins now? supercalifragilisticexpialidocious-and-more-more ok", new[] { "Yes" }, 0);
		Assert.Equal("You need 1,500 more coins to enter this\nroom. Buy more coins now?\nsupercalifragilisticexpialidocious-and-more-more\nok", popUp.popUpMessage_Text.text);

		GameManager.language_Type = "ZH_TW";
		string chinese = "你的金幣不足，無法進入這個房間。要購買更多金幣嗎？";
		popUp.Initialization(chinese, new[] { "Yes" }, 0);
		// The 25-character Chinese text breaks once, after character 20.
		Assert.Equal(chinese.Substring(0, 20) + "\n" + chinese.Substring(20), popUp.popUpMessage_Text.text);
	}
}
