/*
 * Starts level 1 fresh and checks, across many random seeds or deals, two things: the opponents'
 * voices and frame bands that ColorCheck chooses, and the Pass button's colour at the start of
 * each deal. FromPool tells whether a shown name belongs to a given pool in the current language.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The mended slips of issue 6, each through the code it lives in.</summary>
public class SlipTests
{
	static GamePlayManager StartLevel(out Player player)
	{
		player = Play.Fresh();
		player.Run("click Menu/btn_Level_1");
		player.Wait(3);
		return GameManager.gamePlay_Manager;
	}

	static bool FromPool(string name, int pool)
	{
		// Searches every CPU name entry under the pool-and-language key; a match means the name
		// came from that pool.
		for (int i = 1; i <= GameManager.TextStringParentCount("CPU"); i++)
			if (GameManager.TextString("CPU", "Name_" + i, "CPU_" + pool + "_" + GameManager.language_Type) == name) return true;
		return false;
	}

	/// <summary>Also J4: East's opponent from pool 4 wears a frame band from its level, as every seat does.</summary>
	[Fact]
	public void EveryOpponentWithAFemaleSecondPoolNameGetsTheMatchingVoiceAndEastsFrameBandFollowsItsLevel()
	{
		GamePlayManager table = StartLevel(out Player player);
		bool seenNorth = false, seenEast = false;
		// Runs ColorCheck again for each seed, up to 400 seeds, until both North and East have
		// drawn a name from pool 4.
		for (int seed = 0; seed < 400 && !(seenNorth && seenEast); seed++)
		{
			UnityEngine.Random.seed = seed;
			table.ColorCheck();
			if (FromPool(table.cpu_2_Name_Text.text, 4)) { seenNorth = true; Assert.Equal(2, Priv.Get<int>(table, "cpu_2_Voice_Index")); }
			if (!FromPool(table.cpu_3_Name_Text.text, 4)) continue;
			seenEast = true;
			Assert.Equal(2, Priv.Get<int>(table, "cpu_3_Voice_Index"));
			string frame = Play.Get<tk2dSprite>(player, "GamePlay/CPU_3/CPU_3_Avatar/Frame").CurrentSprite.name;
			// A frame name with an underscore must start with the level band; for example, level
			// 25 gives 25 / 10 + 1 = 3, so the name starts with 3_.
			if (frame.Contains('_')) Assert.StartsWith(int.Parse(Play.Get<TextMesh>(player, "GamePlay/CPU_3/Level").text) / 10 + 1 + "_", frame);
		}
		Assert.True(seenNorth && seenEast);
	}

	[Fact]
	public void PassButtonIsBlackOnlyWhenThePlayerMustOpenWithTheThreeOfClubs()
	{
		GamePlayManager table = StartLevel(out Player player);
		bool seenHolder = false, seenOther = false;
		for (int deal = 0; deal < 40 && !(seenHolder && seenOther); deal++)
		{
			// Pass must be black exactly when the player holds the 3♣, and both cases must be seen
			// within 40 deals.
			bool holds = Priv.Get<List<Vector3>>(table, "own_Deck_List").Exists(card => card.x == 1 && card.y == 1);
			string look = table.btn_Pass_Sprite.FindChild("Left").GetComponent<tk2dSprite>().CurrentSprite.name;
			Assert.Equal(holds ? "btn_bg_black" : "btn_bg_green", look);
			seenHolder |= holds;
			seenOther |= !holds;
			table.StartCoroutine(table.DrawCards());
			player.Wait(3);
		}
		Assert.True(seenHolder && seenOther);
	}
}
