/*
 * Drives whole rounds of level 1 through the scene to their end and checks the settlement, the
 * game-over screen, the saved record and the next-round dialog. Level starts a fresh player on
 * level 1. WinWithOneCard forces a quick player win: it plants an unbeatable table hand for South,
 * cuts the player's hand to one card, plays it and returns with the dialog up. Balances and
 * Opponents take snapshots of coins before and after a round, so a test can work out what each
 * seat paid. Tests that play several rounds press a dialog button between wins, because each win
 * ends with the next-round dialog showing.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>J12, J13: the round's end, its settlement (with and without commission-free) and the next-round
/// dialog (bet doubled and reset) through the scene and loop.</summary>
public class RoundEndTests
{
	/// <summary>
	/// Path prefix for the next-round dialog's buttons; Press adds a button name such as
	/// btn_pop_No.
	/// </summary>
	const string Dialog = "Dialog/PopUpMessage/Window/";

	/// <summary>
	/// Each test that uses this starts from a fresh player. The manager is read after the click, so
	/// it is the one the level runs.
	/// </summary>
	static GamePlayManager Level(out Player player)
	{
		player = Play.Fresh();
		player.Run("click Menu/btn_Level_1");
		return GameManager.gamePlay_Manager;
	}

	/// <summary>
	/// Polls until the dialog object is active and its animation has stopped, so a press lands on a
	/// settled window; it fails after RoundTests.WaitUntil's time limit.
	/// </summary>
	static void WaitForDialog(Player player)
	{
		PopUpMessage dialog = GameManager.game_Manager.popUpMessage;
		RoundTests.WaitUntil(player, () => dialog.popUpMessage_Obj.activeSelf && !dialog.IsPlaying(), "the next-round dialog");
	}

	/// <summary>A dialog press acts on the frame after the release.</summary>
	static void Press(Player player, string button)
	{
		player.Run("tap " + Dialog + button);
		player.Wait(0.1f);
	}

	/// <summary>Ends the round with a player's win: West passes the player's unbeatable hand, the player then
	/// leads freely holding one card (the others taken away) and plays it; returns with the dialog up.</summary>
	static void WinWithOneCard(Player player, GamePlayManager table)
	{
		// Waits for the deal to finish, so the hand trimmed below is the dealt one.
		RoundTests.WaitUntil(player, () => table.hasFinishedDrawing, "the deal");
		// South holds an unbeatable hand and West is to move. No seat after South can beat it, so
		// play comes back to South with a free lead.
		RoundTests.Arrange(table, HandOrder.South, HandOrder.West, RoundTests.Unbeatable);
		RoundTests.WaitUntil(player, () => RoundTests.Turn(table) == HandOrder.South, "the player's turn");
		// Gives the turn time to settle on screen before the tap, as RoundTests does after the
		// same wait.
		player.Wait(0.6f);
		List<Vector3> hand = RoundTests.Hand(table);
		List<Transform> cards = RoundTests.Cards(table);
		// Keeps only the first card. The value list and the transform list are trimmed together,
		// so index 0 names the same card in both, and playing that card empties the hand.
		hand.RemoveRange(1, hand.Count - 1);
		cards.RemoveRange(1, cards.Count - 1);
		player.Run("tap " + RoundTests.CardPath(cards[0]));
		player.Run("click GamePlay/MiddleButtons/btn_Play");
		WaitForDialog(player);
		// currentWinner is a seat name; "Player" is South.
		Assert.Equal("Player", table.currentWinner);
	}

	/// <summary>
	/// The first term is cast to double, so the whole sum is added as double.
	/// </summary>
	static double Opponents(GamePlayManager table) { return (double)table.cpu_1_Currency + table.cpu_2_Currency + table.cpu_3_Currency; }

	/// <summary>
	/// Seat order is Player, CPU_1, CPU_2, CPU_3, matching the names the first test uses to find
	/// the winner's index; the player's coins are read from the save.
	/// </summary>
	static double[] Balances(GamePlayManager table)
	{
		return new double[] { GameManager.gameSave.Currency, table.cpu_1_Currency, table.cpu_2_Currency, table.cpu_3_Currency };
	}

	[Fact]
	public void APlayedOutRoundSettlesShowsTheBreakdownAndSavesTheResult()
	{
		GamePlayManager table = Level(out Player player);
		double[] before = Balances(table);
		int turns = 0;
		// Plays the round out, one second per step, for at most 300 steps or until the scene
		// leaves Gameplay.
		for (; turns < 300 && GameManager.currentScene == CurrentScene.Gameplay; turns++)
		{
			player.Wait(1f);
			// Skips the step while a computer seat is to move or the deal is still running.
			if (RoundTests.Turn(table) != HandOrder.South || !table.hasFinishedDrawing) continue;
			player.Run("tap GamePlay/MiddleButtons/btn_Tip");
			player.Wait(0.1f);
			// Tip selects a hand. If canPlayHands reports the selection playable it is played;
			// otherwise the player passes.
			player.Run(Priv.Get<bool>(table, "canPlayHands") ? "click GamePlay/MiddleButtons/btn_Play" : "tap GamePlay/MiddleButtons/btn_Pass");
		}
		Assert.True(turns < 300, "the round never ended");
		WaitForDialog(player);

		// The winner is paid what the losers pay, less 10 % commission.
		double[] after = Balances(table);
		// Turns the winner's name into the seat index that Balances uses.
		int winner = Array.IndexOf(new[] { "Player", "CPU_1", "CPU_2", "CPU_3" }, table.currentWinner);
		double paid = 0;
		// Each loser's drop in coins counts towards what the winner gets. For example, losers
		// paying 300, 200 and 500 give paid 1000, so the winner must gain 900.
		for (int seat = 0; seat < 4; seat++) if (seat != winner) paid += before[seat] - after[seat];
		Assert.True(paid > 0);
		// A precision of 0 compares both values rounded to whole numbers.
		Assert.Equal(paid * 0.9, after[winner] - before[winner], 0);

		double change = after[0] - before[0];
		string screen = Play.Screen(player, "GameOver/Screen");
		Assert.Contains("Price  \"100\"", screen);
		// The sign is chosen from change, and the amount is change as CurrencyType formats it.
		Assert.Contains("Deltas/Player  \"" + (change > 0 ? "+" : "-") + GameManager.CurrencyType(change) + "\"", screen);
		Assert.Equal(GameManager.CurrencyType(after[0]), Play.Get<TextMesh>(player, "GamePlay/PlayerCurrency/Currency").text);
		Assert.Contains("Number  \"-10%\"", screen);

		GameSave save = GameManager.gameSave;
		bool won = winner == 0;
		// After one round the counters show one game played, a win or a loss, and one experience
		// point only for a win.
		Assert.Equal(1, save.Achievement_Played);
		Assert.Equal(won ? 1 : 0, save.Achievement_Win);
		Assert.Equal(won ? 0 : 1, save.Achievement_Lost);
		Assert.Equal(won ? 1 : 0, save.CurrentTitleLevelExp);
		Assert.Equal(new List<double> { change }, save.History);
		// Restart reloads from the save, so the history and the coins must survive it.
		Play.Restart();
		Assert.Equal(new List<double> { change }, GameManager.gameSave.History);
		Assert.Equal(after[0], GameManager.gameSave.Currency);
	}

	[Fact]
	public void TheEndTextStandsOnlyInThisRoundsWinnersColumnAndReusedCardsShowTheirPlace()
	{
		GamePlayManager table = Level(out Player player);
		WinWithOneCard(player, table);
		Assert.Contains("GameOver/Screen/Player/End  \"Cleared!\"", Play.Screen(player, "GameOver/Screen"));

		// West holds the table with one card left: East and North pass, and West leads it out.
		Press(player, "btn_pop_No");
		RoundTests.WaitUntil(player, () => table.hasFinishedDrawing, "the deal");
		string[] hand = Play.Screen(player, "GamePlay/PlayerCards").Split('\n');
		// Counts the lines for direct children of PlayerCards that show a position. Thirteen of
		// them means every reused card of the new hand is listed with its place.
		Assert.Equal(13, Array.FindAll(hand, line => System.Text.RegularExpressions.Regex.IsMatch(line, "^GamePlay/PlayerCards/[^/]+  x=")).Length);
		// West's hand is cut to its first card in both lists, so leading that card ends the round
		// with West winning.
		Priv.Get<List<Vector3>>(table, "cpu_1_Deck_List").RemoveRange(1, 12);
		Priv.Get<List<Transform>>(table, "cpu_1_DeckTransform_List").RemoveRange(1, 12);
		// West holds an unbeatable hand and East is to move.
		RoundTests.Arrange(table, HandOrder.West, HandOrder.East, RoundTests.Unbeatable);
		WaitForDialog(player);
		Assert.Equal("CPU_1", table.currentWinner);
		string screen = Play.Screen(player, "GameOver/Screen");
		Assert.Contains("GameOver/Screen/CPU_1/End  \"Cleared!\"", screen);
		// The previous round's Player/End must be gone, not just joined by the new one.
		Assert.DoesNotContain("Player/End", screen);
	}

	/// <summary>Also J17: a commission-free perk whose time has passed is no longer owned, and the save says so.</summary>
	[Fact]
	public void AWinningPlayerPaysTenPercentCommissionUnlessCommissionFreeIsOwnedAndUnexpired()
	{
		GamePlayManager table = Level(out Player player);
		// The title's 5 % bonus is read the same under a culture that writes decimals with a comma.
		GameManager.gameSave.CurrentTitle = 2;
		System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
		// de-DE writes decimals with a comma. The previous culture is put back in finally, so
		// later tests do not run under it.
		System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
		try
		{
			// The first round has the perk unexpired; the second, after Next, has it expired.
			foreach (bool free in new[] { true, false })
			{
				// Sets the expiry one day ahead of or behind now, in Unix seconds.
				GameManager.gameSave.removeCommision = DateTimeOffset.UtcNow.AddDays(free ? 1 : -1).ToUnixTimeSeconds();
				// The second pass must close the first round's dialog before it can win again.
				if (!free) Press(player, "btn_pop_No");
				double coins = GameManager.gameSave.Currency, opponents = Opponents(table);
				WinWithOneCard(player, table);
				double paid = opponents - Opponents(table);
				Assert.True(paid > 0);
				// The gain is what the losers paid, plus a rounded 5% bonus, minus a rounded 10%
				// commission unless free. For example, paid 1000 gives 1000 + 50 - 100 = 950, or
				// 1050 when free.
				double gain = paid + Math.Round(paid * 0.05f) - (free ? 0 : Math.Round(paid * 0.1f));
				Assert.Equal(coins + gain, GameManager.gameSave.Currency);
				string screen = Play.Screen(player, "GameOver/Screen");
				Assert.Contains("Player  \"+" + GameManager.CurrencyType(gain) + "\"", screen);
				Assert.Contains(free ? "\"-0%\"" : "\"-10%\"", screen);
			}
		}
		finally { System.Globalization.CultureInfo.CurrentCulture = culture; }
		// After the expired round the perk reads 0, both in memory and in the stored save string.
		Assert.Equal(0, GameManager.gameSave.removeCommision);
		Assert.Contains("\"removeCommision\":0,", ObscuredPrefs.GetString("GameSave", ""));
		// Leaves to the menu and opens the profile, where the expired perk's timer is drawn grey.
		Press(player, "btn_pop_Leave");
		player.Wait(0.5f);
		player.Run("click Menu/btn_Profile");
		Assert.Equal(Color.grey, Play.Get<TextMesh>(player, "Profile/Panel/Group/Items/Commision/Timer/Timer").color);
	}

	[Fact]
	public void TheNextRoundDialogDoublesTheBetDealsAgainAtTheBasePriceOrLeavesToTheMenu()
	{
		GamePlayManager table = Level(out Player player);
		WinWithOneCard(player, table);
		// Keeps the opponents' names to show that the doubled round seats the same opponents.
		string names = table.cpu_1_Name_Text.text + table.cpu_2_Name_Text.text + table.cpu_3_Name_Text.text;
		string dialog = Play.Screen(player, "Dialog/PopUpMessage");
		// After a win at the base price of 100, the dialog offers the doubled price.
		Assert.Contains("200 per card", dialog);
		Assert.Contains("btn_pop_No/Text  \"Next\"", dialog);
		Assert.Contains("btn_pop_Leave/Text  \"Leave\"", dialog);
		Assert.Contains("btn_pop_Yes/Text  \"Double\"", dialog);

		// Double gives a bet count of 2 and a bet sign showing 2, keeps the same opponents, and
		// prices the round at 200.
		Press(player, "btn_pop_Yes");
		RoundTests.WaitUntil(player, () => table.hasFinishedDrawing, "the doubled round's deal");
		Assert.Equal(2, table.currentBetCounts);
		Assert.Equal("2", Play.Get<tk2dSprite>(player, "GamePlay/Bet/EN_US/Numbers/1").CurrentSprite.name);
		Assert.Equal(names, table.cpu_1_Name_Text.text + table.cpu_2_Name_Text.text + table.cpu_3_Name_Text.text);
		WinWithOneCard(player, table);
		Assert.Equal("200", GameManager.gameOver_Manager.priceText.text);

		// Next goes back to one bet, hides the bet sign and prices the round at 100 again.
		Press(player, "btn_pop_No");
		RoundTests.WaitUntil(player, () => table.hasFinishedDrawing, "the next round's deal");
		Assert.Equal(1, table.currentBetCounts);
		Assert.False(table.bet_Transform.gameObject.activeSelf);
		WinWithOneCard(player, table);
		Assert.Equal("100", GameManager.gameOver_Manager.priceText.text);

		// Leave goes to the menu scene and hides the gameplay root.
		Press(player, "btn_pop_Leave");
		player.Wait(0.5f);
		Assert.Equal(CurrentScene.Menu, GameManager.currentScene);
		Assert.True(player.Find("Menu").gameObject.activeSelf);
		Assert.False(player.Find("GamePlay").gameObject.activeSelf);
	}
}
