/*
 * Plays CPU turns of a dealt level through the scene loop, and reads, writes and calls private
 * GamePlayManager members by name through Priv to check single branches. Cards are Vector3 (rank,
 * suit, z), where rank 1 suit 1 is the three of clubs and z is the card's x place in its row.
 * Table hands are Vector4 (kind, rank, suit), with x 0 for the opening and 100 for a free lead.
 * Most tests start with StartLevel, which needs a fresh save and a finished deal before any
 * private field is touched; one builds a bare GamePlayManager instead.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>J10 and J14: the live CPU turn through the scene and loop, and the branches it rests on.</summary>
public class CpuTurnTests
{
	/// <summary>
	/// Index s in seats and orders names the same CPU: 0 is West (cpu_1), 1 North, 2 East; South,
	/// the player, has no entry.
	/// </summary>
	static readonly string[] seats = { "cpu_1", "cpu_2", "cpu_3" };
	static readonly HandOrder[] orders = { HandOrder.West, HandOrder.North, HandOrder.East };

	/// <summary>
	/// Returns only once the deal is done, so the hand lists and handOrder already hold the dealt
	/// state; the Player comes back for later taps and waits.
	/// </summary>
	static GamePlayManager StartLevel(out Player player)
	{
		player = Play.Fresh();
		player.Run("click Menu/btn_Level_1");
		GamePlayManager table = GameManager.gamePlay_Manager;
		RoundTests.WaitUntil(player, () => table.hasFinishedDrawing, "the deal");
		return table;
	}

	/// <summary>
	/// Copies the seat's hand so a snapshot taken before a step stays unchanged when the game
	/// removes played cards from the live list.
	/// </summary>
	static List<Vector3> Hand(GamePlayManager table, int seat)
	{
		return new List<Vector3>(Priv.Get<List<Vector3>>(table, seats[seat] + "_Deck_List"));
	}

	[Fact]
	public void EveryCpuPlayBeatsTheTableAndTheRoundEnds()
	{
		GamePlayManager table = StartLevel(out Player player);
		int plays = 0, passes = 0;
		// Bounded at 20000 frames so a stuck round fails the final assertion instead of hanging;
		// the loop stops as soon as the scene leaves Playing.
		for (int frame = 0; frame < 20000 && GameManager.sceneState == State.Playing; frame++)
		{
			HandOrder before = Priv.Get<HandOrder>(table, "handOrder");
			// -1 when South is to move, which the checks below skip.
			int seat = System.Array.IndexOf(orders, before);
			Vector4 tableBefore = Priv.Get<Vector4>(table, "currentTableHands");
			List<Vector3> handBefore = seat < 0 ? null : Hand(table, seat);
			// On South's turn only one frame in 40 (39, 79, …) taps Pass, Tip and Play, and that
			// frame skips the step wait through continue; other South frames just wait a step.
			if (before == HandOrder.South && frame % 40 == 39)
			{
				player.Run("tap GamePlay/MiddleButtons/btn_Pass");
				player.Run("tap GamePlay/MiddleButtons/btn_Tip");
				player.Run("tap GamePlay/MiddleButtons/btn_Play");
				continue;
			}
			player.Wait(EngineLoop.step);
			// Only a CPU step that hands the turn on is checked; a step that leaves the same seat
			// to move is skipped.
			if (seat < 0 || Priv.Get<HandOrder>(table, "handOrder") == before) continue;

			List<Vector3> handAfter = Hand(table, seat);
			// Cards gone from the hand after the step are what the CPU put down; none means it
			// passed.
			List<Vector3> played = handBefore.FindAll(card => !handAfter.Contains(card));
			Vector4 tableAfter = Priv.Get<Vector4>(table, "currentTableHands");
			if (played.Count == 0)
			{
				passes++;
				// x 0 (opening) and 100 (free lead) are the table states where a pass must not
				// happen.
				Assert.True(tableBefore.x != 0 && tableBefore.x != 100, "a CPU passed on a free lead");
			}
			else
			{
				plays++;
				// Replays the play against the table as it was before: HandsCheck must accept it
				// and build exactly the hand now on the table.
				Priv.Set(table, "currentTableHands", tableBefore);
				Priv.Call(table, "HandsCheck", played, played);
				Assert.True(Priv.Get<bool>(table, "canPlayHands"), "a CPU play does not beat " + tableBefore);
				Assert.Equal(tableAfter, Priv.Get<Vector4>(table, "currentHands"));
				// Puts the live table back and re-runs HandsCheck on the player's own selection,
				// so canPlayHands and currentHands match the real state again before the next
				// frame.
				Priv.Set(table, "currentTableHands", tableAfter);
				Priv.Call(table, "HandsCheck", Priv.Get<List<Vector3>>(table, "own_Deck_List"), Priv.Get<List<Vector3>>(table, "currentSelections"));
			}
			// The count label uses a capital Cpu, e.g. count_Cpu_1, and must show the hand size.
			Assert.Equal(handAfter.Count.ToString(), Priv.Get<TextMesh>(table, "count_" + seats[seat].Replace("cpu", "Cpu")).text);
			List<Transform> cards = Priv.Get<List<Transform>>(table, seats[seat] + "_DeckTransform_List");
			// Each remaining card's transform sits at the x stored in its z.
			for (int i = 0; i < cards.Count; i++) Assert.Equal(handAfter[i].z, cards[i].localPosition.x);
		}
		Assert.True(GameManager.sceneState == State.EnteringGameOver, "the round did not end");
		// Both the play and the pass branch must have been hit at least once.
		Assert.True(plays > 0 && passes > 0);
	}

	[Fact]
	public void ADragonWinsAtOnceTimesFour()
	{
		GamePlayManager table = StartLevel(out Player player);
		while (!table.hasFinishedDrawing) player.Wait(EngineLoop.step);
		List<Vector3>[] hands = new List<Vector3>[4];
		string[] names = { "cpu_1_Deck_List", "cpu_2_Deck_List", "cpu_3_Deck_List", "own_Deck_List" };
		List<Vector3> rest = new List<Vector3>();
		for (int i = 0; i < 4; i++)
		{
			hands[i] = Priv.Get<List<Vector3>>(table, names[i]);
			rest.AddRange(hands[i]);
		}
		// Takes one card of each rank 1 to 13, and for rank 1 only the suit-1 card, so West holds
		// both the dragon and the three of clubs.
		List<Vector3> dragon = new List<Vector3>();
		for (int rank = 1; rank <= 13; rank++)
		{
			Vector3 card = rest.Find(c => c.x == rank && (rank > 1 || c.y == 1));
			dragon.Add(card);
			rest.Remove(card);
		}
		// The other 39 cards, sorted by rank then suit, go in runs of 13 to North, East and South,
		// so each of those hands stays sorted.
		rest.Sort((a, b) => a.x != b.x ? a.x.CompareTo(b.x) : a.y.CompareTo(b.y));
		for (int i = 0; i < 4; i++)
		{
			List<Vector3> values = i == 0 ? dragon : rest.GetRange((i - 1) * 13, 13);
			// Only rank and suit are replaced; z is kept, so each card keeps its place in the row.
			for (int j = 0; j < 13; j++) hands[i][j] = new Vector3(values[j].x, values[j].y, hands[i][j].z);
		}
		GameManager.gameSave.Currency = 1e7;
		// Opening table, no upper hand and West to move: West's next turn has to put down all 13.
		Priv.Set(table, "currentTableHands", Vector4.zero);
		Priv.Set(table, "currentUpperHandOrder", HandOrder.Null);
		Priv.Set(table, "handOrder", HandOrder.West);
		// At most 120 steps, stopping as soon as West's live list is empty.
		for (int frame = 0; frame < 120 && hands[0].Count > 0; frame++) player.Wait(EngineLoop.step);

		Assert.Empty(hands[0]);
		Assert.Equal("CPU_1", table.currentWinner);
		// 14 children, one more than the 13 cards played.
		Assert.Equal(14, table.dragonCards_Transform.childCount);
		// Kind 13 on the table is the dragon.
		Assert.Equal(13f, Priv.Get<Vector4>(table, "currentTableHands").x);
		player.Wait(2);
		Assert.Equal(State.EnteringGameOver, GameManager.sceneState);
		Assert.True(GameOverManager.winner_Multiplier.LastIsDragon > 1);
		double price = GameManager.levelInfo[GameManager.currentLevel - 1].price;
		GameOverManager gameOver = GameManager.gameOver_Manager;
		// South still holds 13 cards, so the base is 13 times the level's price before
		// multipliers; the player's score must be minus that charge.
		double charge = gameOver.GameOverCalculation(13 * price, GameOverManager.player_Multiplier, GameOverManager.winner_Multiplier);
		Assert.Equal(-charge, (double)gameOver.score_Player_GameOver);
		// With a base of 1 and LoserMultiplier.None, the winner's multiplier must make
		// GameOverCalculation return 4 × LastIsTwo.
		Assert.Equal(4 * GameOverManager.winner_Multiplier.LastIsTwo, gameOver.GameOverCalculation(1, LoserMultiplier.None, GameOverManager.winner_Multiplier));
	}

	[Fact]
	public void OpeningHoldsTheThreeOfClubsAndAFreeLeadIsNeverPassed()
	{
		GamePlayManager table = StartLevel(out Player player);
		player.Wait(3);
		for (int seat = 0; seat < 3; seat++)
		{
			Priv.Set(table, "handOrder", orders[seat]);
			bool opening = Hand(table, seat).Exists(c => c.x == 1 && c.y == 1);
			// The seat holding the three of clubs gets the opening table (x 0); the others get a
			// free lead (x 100), where passing is not allowed.
			Priv.Set(table, "currentTableHands", opening ? Vector4.zero : new Vector4(100, 0, 0, 0));
			List<Vector3> before = Hand(table, seat);
			// CPUTurn is called directly, one seat at a time, outside the loop.
			Priv.Call(table, "CPUTurn");
			List<Vector3> played = before.FindAll(card => !Hand(table, seat).Contains(card));
			Assert.NotEmpty(played);
			if (opening) Assert.Contains(played, c => c.x == 1 && c.y == 1);
		}
	}

	[Fact]
	public void TheSimulationPlaysOutTheLastCardAndWeighsEveryCandidateWithItsCardsGone()
	{
		GamePlayManager table = StartLevel(out Player player);
		// West keeps only its highest card; a lower single is on the table.
		List<Vector3> west = Priv.Get<List<Vector3>>(table, "cpu_1_Deck_List");
		List<Transform> westCards = Priv.Get<List<Transform>>(table, "cpu_1_DeckTransform_List");
		int top = 0;
		// Finds West's highest card by rank, then suit, and keeps only it and its transform, so
		// the two lists stay in step.
		for (int i = 1; i < west.Count; i++) if (west[i].x > west[top].x || (west[i].x == west[top].x && west[i].y > west[top].y)) top = i;
		Vector3 last = west[top];
		Transform lastCard = westCards[top];
		west.Clear(); west.Add(last);
		westCards.Clear(); westCards.Add(lastCard);
		table.dumbCPU_Chance = 0;
		// The table holds a single of rank 1 suit 1, the lowest card, so West's top card beats it.
		RoundTests.Arrange(table, HandOrder.North, HandOrder.West, new Vector4(1, 1, 1, 0));
		Priv.Call(table, "CPUTurn");
		// Playing its last card empties West and makes CPU_1 the winner.
		Assert.Empty(west);
		Assert.Equal("CPU_1", table.currentWinner);

		// North holds a pair on a free lead: the pair, offered second after one of its cards, empties the hand.
		List<Vector3> north = Priv.Get<List<Vector3>>(table, "cpu_2_Deck_List");
		List<Transform> northCards = Priv.Get<List<Transform>>(table, "cpu_2_DeckTransform_List");
		// first is the earliest card sharing its rank with a card of another suit; second is the
		// earliest such partner.
		int first = north.FindIndex(card => north.Exists(other => other.x == card.x && other.y != card.y));
		int second = north.FindIndex(card => card.x == north[first].x && card.y != north[first].y);
		Vector3[] pair = { north[first], north[second] };
		Transform[] pairCards = { northCards[first], northCards[second] };
		north.Clear(); north.AddRange(pair);
		northCards.Clear(); northCards.AddRange(pairCards);
		RoundTests.Arrange(table, HandOrder.North, HandOrder.North, new Vector4(100, 0, 0, 0));
		List<Transform> handCards = new List<Transform>(pairCards);
		// Candidate 0 is the single, candidate 1 the pair; randomHands must come out as 1, the
		// pair that empties North's hand.
		var candidates = new List<List<Transform>> { new List<Transform> { pairCards[0] }, new List<Transform>(pairCards) };
		Priv.Call(table, "MonteCarloMethod", candidates, handCards, "Top", 0, new List<float>());
		Assert.Equal(1, Priv.Get<int>(table, "randomHands"));
	}

	[Fact]
	public void ASimulatedPassAfterEastPlayedFreesTheTableForEast()
	{
		// Clears the loop and builds a bare GamePlayManager, so only the temp fields set here
		// drive AISimulation.
		EngineLoop.Clear();
		GamePlayManager table = new GameObject("Table").AddComponent<GamePlayManager>();
		Priv.Set(table, "tempCurrentTableHands", new Vector4(1, 9, 2, 0));
		Priv.Set(table, "tempCurrentOrder", HandOrder.East);
		Priv.Set(table, "tempOrder", HandOrder.South);
		// South's cards are ranks 2 and 5, neither above the table single of rank 9, so South
		// passes; the table must then be a free lead (x 100) with East, who played last, to move.
		Priv.Call(table, "AISimulation", new List<Vector3> { new Vector3(2, 1, 0), new Vector3(5, 3, 1) }, "Bottom");
		Assert.Equal(new Vector4(100, 0, 0, 0), Priv.Get<Vector4>(table, "tempCurrentTableHands"));
		Assert.Equal(HandOrder.East, Priv.Get<HandOrder>(table, "tempOrder"));
	}

	[Fact]
	public void TableSweepsTakeEveryCardAndKeepTheDragonBanner()
	{
		GamePlayManager table = StartLevel(out Player player);
		// An inactive stray card sits under West's table slot; Reset runs on a worker task that
		// must end within 5 seconds and leave the slot with 3 children.
		Transform stray = PathologicalGames.PoolManager.Pools["CardSpawner"].Spawn("Card", table.cpu_1_TableTransform);
		stray.gameObject.SetActive(false);
		var sweep = System.Threading.Tasks.Task.Run(() => Priv.Call(table, "Reset", table.cpu_1_TableTransform));
		Assert.True(System.Threading.SpinWait.SpinUntil(() => sweep.IsCompleted, 5000), "the sweep never ends");
		Assert.Equal(3, table.cpu_1_TableTransform.childCount);

		// On the dragon slot Reset must leave one child, the YouWin banner.
		PathologicalGames.PoolManager.Pools["CardSpawner"].Spawn("Card", table.dragonCards_Transform);
		Priv.Call(table, "Reset", table.dragonCards_Transform);
		Assert.Equal(1, table.dragonCards_Transform.childCount);
		Assert.NotNull(table.dragonCards_Transform.FindChild("YouWin"));
	}
}
