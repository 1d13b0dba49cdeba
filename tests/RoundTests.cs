/*
 * Exercises the player's controls on level 1 through the scene: card taps and drags, Reset, Play,
 * Pass, Tip, the hand-type buttons, the Quick toggle and the settings dialog. It also holds
 * helpers that the other test classes share: Priv-based readers of the manager's private hand
 * lists, turn and table hand; CardPath, for tapping a pooled card; WaitUntil, for polling;
 * Opening, for a deal where the player must open; and Arrange, for planting a table hand. Cards
 * are Vector3 values, and one with x and y of 1 is the 3♣. A table hand is a Vector4 whose x of
 * 100 the tests read as a freed table. Arrange writes the private fields directly, and the game
 * loop carries play on from that planted state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>J6–J9, J11, J15, J16: the player's turn and the table's controls through the scene and loop,
/// with the pass branches they rest on.</summary>
public class RoundTests
{
	/// <summary>A straight flush up to the 2♠: no hand beats it.</summary>
	internal static readonly Vector4 Unbeatable = new Vector4(7, 9, 4, 13);
	/// <summary>
	/// Path prefix for the middle buttons.
	/// </summary>
	const string Middle = "GamePlay/MiddleButtons/";

	/// <summary>
	/// The player's cards as values. The list returned is the manager's own, so trimming it changes
	/// the hand.
	/// </summary>
	internal static List<Vector3> Hand(GamePlayManager table) { return Priv.Get<List<Vector3>>(table, "own_Deck_List"); }
	/// <summary>
	/// The cards' transforms, in the same order as Hand; this is also the manager's own list.
	/// </summary>
	internal static List<Transform> Cards(GamePlayManager table) { return Priv.Get<List<Transform>>(table, "own_DeckTransform_List"); }
	/// <summary>A card's path; pooled cards keep names given on a table ("3"…), so the index tells them apart.</summary>
	internal static string CardPath(Transform card)
	{
		// Counts earlier siblings with the same name. For example, the second child named 3 gets
		// [1].
		int index = 0;
		foreach (Transform other in card.parent)
		{
			if (other == card) break;
			if (other.name == card.name) index++;
		}
		return "GamePlay/PlayerCards/" + card.name + "[" + index + "]/Card";
	}
	internal static HandOrder Turn(GamePlayManager table) { return Priv.Get<HandOrder>(table, "handOrder"); }
	internal static Vector4 TableHand(GamePlayManager table) { return Priv.Get<Vector4>(table, "currentTableHands"); }
	/// <summary>
	/// A card counts as raised when its Cards component is in State.Up.
	/// </summary>
	static bool Up(Transform card) { return card.Find("Card").GetComponent<Cards>().selfState == State.Up; }
	/// <summary>
	/// A greyed card is tinted half grey with full alpha; any other colour counts as not grey.
	/// </summary>
	static bool Grey(Transform card) { return card.Find("Card").GetComponent<tk2dSprite>().color == new Color(0.5f, 0.5f, 0.5f, 1); }
	/// <summary>
	/// A button's look is the sprite name of its Left part, such as btn_bg_green or btn_bg_black.
	/// </summary>
	static string Look(Transform button) { return button.FindChild("Left").GetComponent<tk2dSprite>().CurrentSprite.name; }

	internal static void WaitUntil(Player player, Func<bool> done, string what)
	{
		// Polls at most 80 times, 0.25 s apart, which is 20 s of game time, and stops early once
		// done holds. done is checked again so the assert reports the final state.
		for (int i = 0; i < 80 && !done(); i++) player.Wait(0.25f);
		Assert.True(done(), "waited 20 s for " + what);
	}

	/// <summary>Level 1 started and redealt until the player holds 3♣ and must open (about one deal in eight:
	/// a new player is the lucky star and draws high cards).</summary>
	internal static GamePlayManager Opening(out Player player)
	{
		player = Play.Fresh();
		player.Run("click Menu/btn_Level_1");
		GamePlayManager table = GameManager.gamePlay_Manager;
		// Tries up to 150 deals, 1.5 s apart. A deal that leaves the player without the 3♣ is
		// redone by starting DrawCards again.
		for (int deal = 0; deal < 150; deal++)
		{
			player.Wait(1.5f);
			if (table.hasFinishedDrawing && Hand(table).Exists(card => card.x == 1 && card.y == 1)) return table;
			table.StartCoroutine(table.DrawCards());
		}
		throw new Xunit.Sdk.XunitException("the player never held 3♣");
	}

	/// <summary>A table hand held by one seat, with the turn at another: typed play can't reach it at once.</summary>
	internal static void Arrange(GamePlayManager table, HandOrder holder, HandOrder turn, Vector4 hand)
	{
		// Sets three private fields: the hand on the table, the seat that played it and the seat
		// to move. Other fields, such as driverOrder, keep their values.
		Priv.Set(table, "currentTableHands", hand);
		Priv.Set(table, "currentUpperHandOrder", holder);
		Priv.Set(table, "handOrder", turn);
	}

	[Fact]
	public void TappedCardRisesAndGreysTheRestResetLowersAllAndDragSelectsTheCardsCrossed()
	{
		GamePlayManager table = Opening(out Player player);
		List<Transform> cards = Cards(table);
		player.Run("tap " + CardPath(cards[5]));
		player.Wait(0.3f);
		// Exactly card 5 rises, and every other card greys.
		Assert.All(cards, card => Assert.Equal(card == cards[5], Up(card)));
		Assert.All(cards, card => Assert.Equal(card != cards[5], Grey(card)));

		player.Run("tap " + Middle + "btn_Reset");
		player.Wait(0.3f);
		Assert.All(cards, card => Assert.False(Up(card) || Grey(card)));

		// Dragging across cards 3 to 5 raises just those three and greys the rest.
		player.Run("drag " + CardPath(cards[3]) + " " + CardPath(cards[4]) + " " + CardPath(cards[5]));
		player.Wait(0.3f);
		for (int i = 0; i < cards.Count; i++)
		{
			Assert.Equal(i >= 3 && i <= 5, Up(cards[i]));
			Assert.Equal(i < 3 || i > 5, Grey(cards[i]));
		}
	}

	[Fact]
	public void PlayRefusesASelectionThatCannotOpenAndMovesThe3OfClubsToTheTable()
	{
		GamePlayManager table = Opening(out Player player);
		// Takes a copy, because playing a card removes it from the manager's list and the indices
		// would shift.
		List<Transform> cards = new List<Transform>(Cards(table));
		// Card 12 alone cannot open, so Play is black, and clicking it leaves the hand, the table
		// and the turn unchanged.
		player.Run("tap " + CardPath(cards[12]));
		player.Wait(0.1f);
		Assert.Equal("btn_bg_black", Look(table.btn_Play_Sprite));
		player.Run("click " + Middle + "btn_Play");
		player.Wait(0.3f);
		Assert.Equal(13, Hand(table).Count);
		Assert.Equal(4, table.playerTableTransforms.childCount);
		Assert.Equal(HandOrder.South, Turn(table));

		// Tapping card 12 again lowers it. With card 0 selected instead, Play turns green; after
		// the click the 3♣ has left the hand and East is to move.
		player.Run("tap " + CardPath(cards[12]));
		player.Run("tap " + CardPath(cards[0]));
		player.Wait(0.1f);
		Assert.Equal("btn_bg_green", Look(table.btn_Play_Sprite));
		player.Run("click " + Middle + "btn_Play");
		Assert.Equal(HandOrder.East, Turn(table));
		Assert.Equal("b_1", Play.Get<tk2dSprite>(player, "GamePlay/TableCards/PlayerTable/3/Card/Number").CurrentSprite.name);
		Assert.Equal(12, Hand(table).Count);
		Assert.DoesNotContain(Hand(table), card => card.x == 1 && card.y == 1);
		// The remaining cards shift up: the old second card is now first, at x of -6.
		Assert.Same(cards[1], Cards(table)[0]);
		Assert.Equal(-6f, cards[1].localPosition.x);
	}

	[Fact]
	public void AHandTypeButtonThatFindsNothingDropsTheSelectionAndPlayThenRefuses()
	{
		GamePlayManager table = Opening(out Player player);
		List<Transform> cards = Cards(table);
		// Each input type runs in turn, and the table is arranged again at the start of each pass.
		foreach (string input in new[] { "tap ", "click " })
		{
			// East's 3♦ single comes to the player: the top card beats it; pairs are shown but can't answer it.
			Arrange(table, HandOrder.East, HandOrder.South, new Vector4(1, 1, 2, 0));
			// Sets driverOrder too, since Arrange leaves it alone.
			Priv.Set(table, "driverOrder", HandOrder.East);
			player.Wait(0.6f);
			player.Run("tap " + CardPath(cards[12]));
			player.Wait(0.1f);
			Assert.Equal("btn_bg_green", Look(table.btn_Play_Sprite));
			// The Pair button drops the selection and blackens Play, so the click that follows
			// changes nothing.
			player.Run(input + "GamePlay/BottomBar/Bottom/btn_Pair");
			player.Wait(0.1f);
			Assert.All(cards, card => Assert.False(Up(card)));
			Assert.Equal("btn_bg_black", Look(table.btn_Play_Sprite));
			player.Run(input + Middle + "btn_Play");
			Assert.Equal(HandOrder.South, Turn(table));
			Assert.Equal(13, Hand(table).Count);
			Assert.Equal(new Vector4(1, 1, 2, 0), TableHand(table));
		}
	}

	[Fact]
	public void PassIsRefusedWhenLeadingAndOnEastsHandClearsThePlayersTableAndFreesItForEast()
	{
		GamePlayManager table = Opening(out Player player);
		// A pass while the player must open is refused: the turn stays, the button is black and no
		// Pass sign shows.
		player.Run("tap " + Middle + "btn_Pass");
		player.Wait(0.3f);
		Assert.Equal(HandOrder.South, Turn(table));
		Assert.Equal("btn_bg_black", Look(table.btn_Pass_Sprite));
		Assert.False(player.Find("GamePlay/TableCards/PlayerTable/Pass").gameObject.activeSelf);

		// East's single on the table; the pass frees it for East, by tap and by click.
		foreach (string input in new[] { "tap ", "click " })
		{
			// With East's single held, a pass moves the turn straight back to East and sets the
			// table hand's x to 100, a free lead.
			Arrange(table, HandOrder.East, HandOrder.South, new Vector4(1, 13, 4, 0));
			player.Run(input + Middle + "btn_Pass");
			Assert.Equal(HandOrder.East, Turn(table));
			Assert.Equal(new Vector4(100, 0, 0, 0), TableHand(table));
		}
		// The Pass sign shows only after a short delay.
		player.Wait(0.55f);
		Assert.True(player.Find("GamePlay/TableCards/PlayerTable/Pass").gameObject.activeSelf);
	}

	[Fact]
	public void TipRaisesAnOpeningHandAndWhenAllOthersPassThePairButtonRaisesAPairToLead()
	{
		GamePlayManager table = Opening(out Player player);
		// Tip selects a hand that holds the 3♣.
		player.Run("tap " + Middle + "btn_Tip");
		player.Wait(0.1f);
		Assert.Contains(Priv.Get<List<Vector3>>(table, "currentSelections"), card => card.x == 1 && card.y == 1);
		Assert.Equal("btn_bg_green", Look(table.btn_Play_Sprite));

		// East, North and West can't beat the player's hand: the table is freed for the player.
		Arrange(table, HandOrder.South, HandOrder.East, Unbeatable);
		WaitUntil(player, () => Turn(table) == HandOrder.South, "the player's turn");
		// Gives the pass signs time to show before they are read.
		player.Wait(0.6f);
		Assert.Equal(100f, TableHand(table).x);
		foreach (string seat in new[] { "CPU_1", "CPU_2", "CPU_3" })
			Assert.True(player.Find("GamePlay/TableCards/" + seat + "_Table/Pass").gameObject.activeSelf, seat);
		// While leading, Pass is black.
		Assert.Equal("btn_bg_black", Look(table.btn_Pass_Sprite));

		// The Pair button then raises one pair; its two cards share the same x.
		player.Run("tap GamePlay/BottomBar/Bottom/btn_Pair");
		player.Wait(0.1f);
		List<Vector3> pair = Priv.Get<List<Vector3>>(table, "currentSelections");
		Assert.Equal(2, pair.Count);
		Assert.Equal(pair[0].x, pair[1].x);
		Assert.Equal("btn_bg_green", Look(table.btn_Play_Sprite));
		// The Flush button stays hidden.
		Assert.False(table.btn_Flush_Transform.gameObject.activeSelf);
	}

	[Fact]
	public void WithNothingToBeatTheHandDimsTheSignShowsAndTipPassesFreeingEastsTable()
	{
		GamePlayManager table = Opening(out Player player);
		// West passes East's hand on to the player, who has nothing to beat it; Tip passes, by click and by tap,
		// and so does a clicked Pass; each brightens the hand again.
		foreach (string input in new[] { "click " + Middle + "btn_Tip", "tap " + Middle + "btn_Tip", "click " + Middle + "btn_Pass" })
		{
			// East's unbeatable hand is on the table and West is to move, so neither West nor the
			// player can beat it.
			Arrange(table, HandOrder.East, HandOrder.West, Unbeatable);
			WaitUntil(player, () => Turn(table) == HandOrder.South, "the player's turn");
			player.Wait(0.6f);
			// The no-hand sign is up at full scale and every card is grey.
			Assert.True(table.isNoHand);
			Assert.Equal(1f, table.noHand_Transform.FindChild("noCards_").localScale.x);
			Assert.All(Cards(table), card => Assert.True(Grey(card)));

			// Each of the three inputs passes: the turn returns to East, the table is free and the
			// hand is bright again.
			player.Run(input);
			Assert.Equal(HandOrder.East, Turn(table));
			Assert.False(table.isNoHand);
			Assert.All(Cards(table), card => Assert.False(Grey(card)));
			Assert.Equal(new Vector4(100, 0, 0, 0), TableHand(table));
		}
	}

	[Fact]
	public void QuickButtonHidesTheBarAndTheChoiceOutlivesTheLaunch()
	{
		Player player = Play.Fresh();
		player.Run("click Menu/btn_Level_1");
		player.Wait(1.5f);
		// Quick hides the bottom bar, which shows as a y of -2 and the Off label.
		player.Run("tap GamePlay/BottomRight/btn_Quick");
		player.Wait(0.6f);
		Assert.Equal("Off", GameManager.gamePlay_Manager.hideText.text);
		Assert.Equal(-2f, player.Find("GamePlay/BottomBar/Bottom").localPosition.y);

		// Restart shows that the choice is kept across launches.
		player = Play.Restart();
		player.Run("click Menu/btn_Level_1");
		player.Wait(1.5f);
		Assert.Equal("Off", GameManager.gamePlay_Manager.hideText.text);
		Assert.Equal(-2f, player.Find("GamePlay/BottomBar/Bottom").localPosition.y);
	}

	[Fact]
	public void SettingsDialogHoldsTheTurnsContinuesAndLeavesToTheMenuWithTheTableCleared()
	{
		GamePlayManager table = Opening(out Player player);
		// After the player opens, the settings dialog holds play on East's turn through a 3 s
		// wait.
		player.Run("tap " + Middle + "btn_Tip");
		player.Run("click " + Middle + "btn_Play");
		player.Run("tap GamePlay/BottomRight/btn_Setting");
		player.Wait(3f);
		string dialog = Play.Screen(player, "Dialog/PopUpMessage");
		Assert.Contains("Leave the table", dialog);
		Assert.Contains("btn_pop_Yes/Text  \"Leave\"", dialog);
		Assert.Equal(HandOrder.East, Turn(table));

		// No resumes play: the playing state returns and the turn moves on.
		player.Run("tap Dialog/PopUpMessage/Window/btn_pop_No");
		player.Wait(2f);
		Assert.Equal(State.Playing, GameManager.sceneState);
		Assert.False(GameManager.game_Manager.popUpMessage.popUpMessage_Obj.activeSelf);
		Assert.NotEqual(HandOrder.East, Turn(table));

		player.Run("tap GamePlay/BottomRight/btn_Setting");
		player.Wait(1f);
		// Yes leaves to the menu, with the player table back to its four children.
		player.Run("tap Dialog/PopUpMessage/Window/btn_pop_Yes");
		player.Wait(0.5f);
		Assert.True(player.Find("Menu").gameObject.activeSelf);
		Assert.False(player.Find("GamePlay").gameObject.activeSelf);
		Assert.Equal(4, table.playerTableTransforms.childCount);

		// Starting again deals a full hand of 13 cards.
		player.Run("click Menu/btn_Level_1");
		player.Wait(1.5f);
		Assert.True(table.hasFinishedDrawing);
		Assert.Equal(13, Hand(table).Count);
	}
}
