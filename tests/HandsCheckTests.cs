/*
 * Classifies card selections with HandsCheck on a bare GamePlayManager: Check writes the table
 * hand, passes one list as both deck and selection, and reads canPlayHands, while Hand reads the
 * hand HandsCheck built. Table hands are (kind, rank, suit) with kind 1 single, 2 pair, 4
 * straight, 5 full house and 6 four of a kind; x 0 is the opening and 100 a free lead.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The hand rules the player's Play rests on: GamePlayManager.HandsCheck classifying a selection against the table.</summary>
public class HandsCheckTests
{
	readonly GamePlayManager table;

	/// <summary>
	/// xUnit makes a new instance per test, so each test gets its own table after the loop is
	/// cleared.
	/// </summary>
	public HandsCheckTests()
	{
		EngineLoop.Clear();
		table = new GameObject("Table").AddComponent<GamePlayManager>();
	}

	bool Check(Vector4 tableHand, params (float rank, float suit)[] cards)
	{
		List<Vector3> selection = new List<Vector3>();
		// z numbers the cards 0, 1, 2, … in the order given.
		foreach ((float rank, float suit) in cards) selection.Add(new Vector3(rank, suit, selection.Count));
		Priv.Set(table, "currentTableHands", tableHand);
		Priv.Call(table, "HandsCheck", selection, selection);
		return Priv.Get<bool>(table, "canPlayHands");
	}

	Vector4 Hand { get { return Priv.Get<Vector4>(table, "currentHands"); } }

	[Fact]
	public void SingleBeatsAHigherRankOrTheSameRankInAHigherSuit()
	{
		Vector4 sevenOfDiamonds = new Vector4(1, 5, 2, 0);
		// Rank 6 beats rank 5 whatever the suit; the built hand (1, 6, 1, 0) carries the card's
		// rank and suit.
		Assert.True(Check(sevenOfDiamonds, (6, 1)));
		Assert.Equal(new Vector4(1, 6, 1, 0), Hand);
		Assert.True(Check(sevenOfDiamonds, (5, 3)));
		Assert.False(Check(sevenOfDiamonds, (5, 1)));
		Assert.False(Check(sevenOfDiamonds, (4, 4)));
	}

	[Fact]
	public void PairIsComparedByItsHigherSuitCard()
	{
		Vector4 pairOfNines = new Vector4(2, 7, 3, 0);
		// The pair takes its higher suit, 4, which beats the table's 3; suits 1 and 2 top out at 2
		// and lose.
		Assert.True(Check(pairOfNines, (7, 2), (7, 4)));
		Assert.Equal(new Vector4(2, 7, 4, 0), Hand);
		Assert.False(Check(pairOfNines, (7, 1), (7, 2)));
		Assert.False(Check(pairOfNines, (8, 1), (9, 2)));
	}

	[Fact]
	public void OpeningMustHoldTheThreeOfClubs()
	{
		Vector4 opening = new Vector4(0, 0, 0, 0);
		Assert.True(Check(opening, (1, 1)));
		Assert.False(Check(opening, (2, 1)));
	}

	[Fact]
	public void FiveCardHandsOnAFreeLeadAndAgainstEachOther()
	{
		Vector4 freeLead = new Vector4(100, 0, 0, 0);
		Assert.True(Check(freeLead, (3, 1), (4, 2), (5, 1), (6, 3), (7, 4)));
		Vector4 straight = Hand;
		Assert.Equal(4f, straight.x);

		Assert.True(Check(straight, (4, 1), (5, 2), (6, 1), (7, 3), (8, 2)));
		Assert.Equal(4f, Hand.x);
		// The higher run 4–8 beats 3–7, while 2–6 does not.
		Assert.False(Check(straight, (2, 1), (3, 2), (4, 1), (5, 3), (6, 2)));

		// Five-card hands match their kind; only four of a kind and straight flushes cut across.
		Assert.False(Check(straight, (2, 1), (2, 2), (2, 3), (9, 1), (9, 4)));
		// Four 2s with a 9 become kind 6.
		Assert.True(Check(straight, (2, 1), (2, 2), (2, 3), (2, 4), (9, 4)));
		Assert.Equal(6f, Hand.x);

		Assert.True(Check(freeLead, (2, 1), (2, 2), (2, 3), (9, 1), (9, 4)));
		Vector4 fullHouse = Hand;
		Assert.Equal(5f, fullHouse.x);
		// Full houses compare by the triple: three 3s beat three 2s, three 1s do not, and (2, 2,
		// 3, 9, 10) is no hand at all.
		Assert.True(Check(fullHouse, (3, 1), (3, 2), (3, 3), (4, 1), (4, 4)));
		Assert.False(Check(fullHouse, (1, 2), (1, 3), (1, 4), (9, 2), (9, 3)));
		Assert.False(Check(fullHouse, (2, 1), (2, 2), (3, 3), (9, 1), (10, 4)));
	}

	[Fact]
	public void TheSimulationsCheckRefusesASelectionNoRuleAcceptsWhateverItJudgedBefore()
	{
		// currentHands starts as a single; once SimHandsCheck rejects four 5s and a 7 on an
		// opening table without the three of clubs, it must be zero.
		Priv.Set(table, "currentHands", new Vector4(1, 13, 4, 0));
		Priv.Set(table, "tempCurrentTableHands", Vector4.zero);
		List<Vector3> quadWithoutThreeOfClubs = new List<Vector3> { new Vector3(5, 1, 0), new Vector3(5, 2, 1), new Vector3(5, 3, 2), new Vector3(5, 4, 3), new Vector3(7, 1, 4) };
		Priv.Call(table, "SimHandsCheck", quadWithoutThreeOfClubs, quadWithoutThreeOfClubs);
		Assert.Equal(Vector4.zero, Hand);
	}
}
