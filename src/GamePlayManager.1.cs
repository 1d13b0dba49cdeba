using UnityEngine;
using System.Collections.Generic;

public partial class GamePlayManager : MonoBehaviour
{
	/// <summary>
	/// Touch hits for TouchDetection: firstRayInfo is the hit while the finger is down or moving,
	/// secondRayInfo the hit where it is lifted. Both are filled through Physics.Raycast's out
	/// parameter.
	/// </summary>
	private RaycastHit firstRayInfo;
	private RaycastHit secondRayInfo;

	/// <summary>
	/// Avatar sprites ColorCheck builds from GameManager.originalTexture, one per name pool (1–4)
	/// for each seat: mainTexture to mainTexture4 for CPU_1, mainTexture2_1 to 2_4 for CPU_2 and
	/// mainTexture3_1 to 3_4 for CPU_3. Online profiles (pool 5) load their own image instead.
	/// </summary>
	private Sprite mainTexture;
	private Sprite mainTexture2;
	private Sprite mainTexture3;
	private Sprite mainTexture4;
	private Sprite mainTexture2_1;
	private Sprite mainTexture2_2;
	private Sprite mainTexture2_3;
	private Sprite mainTexture2_4;
	private Sprite mainTexture3_1;
	private Sprite mainTexture3_2;
	private Sprite mainTexture3_3;
	private Sprite mainTexture3_4;

	/// <summary>
	/// Builds a fresh 52-card deck_List: rank 1 to 13 in x and suit 1 to 4 in y, rank by rank,
	/// in the same order DrawCardsSimulation builds its deck. DrawCards deals from it.
	/// </summary>
	void DeckGeneration()
	{
		deck_List = new List<Vector2>();
		for(int i=1;i<14;i++)
		{
			for(int j=1;j<5;j++)
			{
				deck_List.Add(new Vector2(i,j));
			}
		}
	}

	/// <summary>
	/// Runs last in ColorCheck. Nothing in the table set-up ties the pace to the level or to the
	/// difficulty (difficulty is only set later, in DrawCards), so every match starts at 0.001f,
	/// the value the comment on gameSpeed names as the original pace.
	/// </summary>
	void SetSpeed()
	{
		gameSpeed = 0.001f;
	}

	/// <summary>
	/// Re-lays the player's remaining hand after a play, as DrawCards' sort block does: cards by
	/// rank then suit, each paired with its transform through z == localPosition.x, restacked
	/// from -6 one unit apart, z rewritten to the new position, sorting orders renewed, and every
	/// collider but the last narrowed to the card's exposed strip. own_DeckTransform_List comes
	/// back in the same order as own_Deck_List.
	/// </summary>
	void SortPlayerCards()
	{
		List<Transform> temp_DeckTransform_List_Remove = new List<Transform>(own_DeckTransform_List);
		List<Transform> temp_DeckTransform_List_Add = new List<Transform>();
		own_Deck_List.Sort(delegate(Vector3 a, Vector3 b)
		{
			if(a.x != b.x)
			{
				return a.x.CompareTo(b.x);
			}
			return a.y.CompareTo(b.y);
		});
		for(int i=0;i<own_Deck_List.Count;i++)
		{
			foreach(Transform child in temp_DeckTransform_List_Remove)
			{
				if(child.localPosition.x == own_Deck_List[i].z)
				{
					child.localPosition = new Vector3(-6+i*1,child.localPosition.y,(float)(i*-1));
					child.FindChild("Card").GetComponent<tk2dSprite>().SortingOrder = i*2;
					int order = child.FindChild("Card").GetComponent<tk2dSprite>().SortingOrder;
					foreach(Transform sprite in child.FindChild("Card"))
					{
						string nameString = sprite.name;
						switch(nameString)
						{
							case "Suit_A":
								sprite.GetComponent<tk2dSprite>().SortingOrder = order + 1;
								break;
							default:
								sprite.GetComponent<tk2dSprite>().SortingOrder = order + 2;
								break;
						}
					}
					own_Deck_List[i] = new Vector3(own_Deck_List[i].x,own_Deck_List[i].y,-6+i*1);
					temp_DeckTransform_List_Add.Add(child);
					temp_DeckTransform_List_Remove.Remove(child);
					break;
				}
			}
		}
		own_DeckTransform_List = temp_DeckTransform_List_Add;
		for(int i=0;i<own_DeckTransform_List.Count;i++)
		{
			if(i < own_DeckTransform_List.Count-1)
			{
				own_DeckTransform_List[i].Find("Card").GetComponent<BoxCollider>().size = new Vector3(1.0f,3.5f,1.0f);
				own_DeckTransform_List[i].Find("Card").GetComponent<BoxCollider>().center = new Vector3(-0.7f,0,0);
			}
			else
			{
				own_DeckTransform_List[i].Find("Card").GetComponent<BoxCollider>().size = new Vector3(2.45f,3.5f,1.0f);
				own_DeckTransform_List[i].Find("Card").GetComponent<BoxCollider>().center = new Vector3(0.0f,0,0);
			}
		}
	}

	/// <summary>
	/// Shows a seat's one-card-left marker (lastOne_Player, lastOne_Cpu_1 … 3). DrawCards and
	/// ClosingGame hide the markers again with SetActive(false).
	/// </summary>
	void LastOneCheck(GameObject lastOne)
	{
		if(!lastOne.activeSelf)
		{
			lastOne.SetActive(true);
		}
	}

	/// <summary>
	/// After a simulated play AISimulation leaves the hand in descending order, which its next
	/// turn relies on, so the order is kept and only z is re-keyed: each card gets the slot it
	/// takes when the hand is laid out low to high (rank, then suit) in MonteCarloMethod's layout
	/// for its side. Left (sim_Cpu_1) is -18.66 + slot * 0.17.
	/// </summary>
	void Sort_Sim_CPU_1_Cards()
	{
		ReKeySimCards(sim_Cpu_1_Deck_List,-18.66f,0.17f);
	}

	/// <summary>
	/// As Sort_Sim_CPU_1_Cards, for Top (sim_Cpu_2): -5.44 + slot * 0.17.
	/// </summary>
	void Sort_Sim_CPU_2_Cards()
	{
		ReKeySimCards(sim_Cpu_2_Deck_List,-5.44f,0.17f);
	}

	/// <summary>
	/// As Sort_Sim_CPU_1_Cards, for Right (sim_Cpu_3): 16.56 + slot * 0.17.
	/// </summary>
	void Sort_Sim_CPU_3_Cards()
	{
		ReKeySimCards(sim_Cpu_3_Deck_List,16.56f,0.17f);
	}

	/// <summary>
	/// As Sort_Sim_CPU_1_Cards, for Bottom (sim_Cpu_4, the player's seat): -4.52 + slot * 0.7.
	/// </summary>
	void Sort_Sim_CPU_4_Cards()
	{
		ReKeySimCards(sim_Cpu_4_Deck_List,-4.52f,0.7f);
	}

	/// <summary>
	/// z of each card becomes start + slot * spacing, slot being the number of cards below it.
	/// </summary>
	void ReKeySimCards(List<Vector3> simList, float start, float spacing)
	{
		for(int i=0;i<simList.Count;i++)
		{
			int slot = 0;
			for(int j=0;j<simList.Count;j++)
			{
				if(simList[j].x < simList[i].x || (simList[j].x == simList[i].x && simList[j].y < simList[i].y))
				{
					slot++;
				}
			}
			simList[i] = new Vector3(simList[i].x,simList[i].y,start + (slot * spacing));
		}
	}

	// ---- Live CPU turn ----

	/// <summary>
	/// The live turn of the CPU seat named by handOrder: West (cpu_1, "Left"), North (cpu_2, "Top") or
	/// East (cpu_3, "Right"); the round driver calls it after playTimer. A dragon in hand is always
	/// played. Otherwise AISimulation's rules choose (CPUChoice); outside the dumbCPU_Chance roll and
	/// once any hand is down to five cards, MonteCarloMethod weighs the plays AISimulation offers
	/// against passing. A play the table does not accept is a pass, except on a free lead, which takes
	/// the lowest card. A pass goes through PassCheck; a play becomes currentTableHands and moves from
	/// the seat's two lists (kept aligned) onto its table, a dragon onto dragonCards_Transform.
	/// HandsCheck and the simulation overwrite the player's hand state, so it is recomputed at the end.
	/// </summary>
	private void CPUTurn()
	{
		List<Vector3> hand;
		List<Transform> handTransforms;
		Transform table;
		TextMesh count;
		GameObject lastOne;
		string side;
		string seat;
		HandOrder next;
		switch(handOrder)
		{
			case HandOrder.West:
				hand = cpu_1_Deck_List;
				handTransforms = cpu_1_DeckTransform_List;
				table = cpu_1_TableTransform;
				count = count_Cpu_1;
				lastOne = lastOne_Cpu_1;
				side = "Left";
				seat = "CPU_1";
				next = HandOrder.South;
				break;
			case HandOrder.North:
				hand = cpu_2_Deck_List;
				handTransforms = cpu_2_DeckTransform_List;
				table = cpu_2_TableTransform;
				count = count_Cpu_2;
				lastOne = lastOne_Cpu_2;
				side = "Top";
				seat = "CPU_2";
				next = HandOrder.West;
				break;
			case HandOrder.East:
				hand = cpu_3_Deck_List;
				handTransforms = cpu_3_DeckTransform_List;
				table = cpu_3_TableTransform;
				count = count_Cpu_3;
				lastOne = lastOne_Cpu_3;
				side = "Right";
				seat = "CPU_3";
				next = HandOrder.North;
				break;
			default:
				return;
		}
		List<Vector3> playerSelections = new List<Vector3>(currentSelections);
		bool isFreeLead = currentTableHands.x == 0 || currentTableHands.x == 100;
		List<Vector3> choice = new List<Vector3>(hand);
		if(!CPUCanPlay(choice) || currentHands.x != 13)
		{
			choice = CPUChoice(hand,side);
			if((cpu_1_Deck_List.Count <= 5 || cpu_2_Deck_List.Count <= 5 || cpu_3_Deck_List.Count <= 5 || own_Deck_List.Count <= 5) && Random.Range(0,100) >= dumbCPU_Chance)
			{
				// The candidates are the distinct playable choices AISimulation makes here; the
				// index after the last one is the pass slot.
				List<List<Vector3>> candidates = new List<List<Vector3>>();
				List<List<Transform>> candidateTransforms = new List<List<Transform>>();
				for(int i=0;i<8;i++)
				{
					List<Vector3> candidate = i == 0 ? choice : CPUChoice(hand,side);
					if(CPUCanPlay(candidate) && !candidates.Exists(known => known.Count == candidate.Count && known.TrueForAll(candidate.Contains)))
					{
						candidates.Add(candidate);
						candidateTransforms.Add(candidate.ConvertAll(card => handTransforms[hand.IndexOf(card)]));
					}
				}
				MonteCarloMethod(candidateTransforms,handTransforms,side,0,new List<float>());
				if(randomHands < candidates.Count)
				{
					choice = candidates[randomHands];
				}
				else if(!isFreeLead)
				{
					choice = new List<Vector3>();
				}
			}
		}
		bool canPlay = CPUCanPlay(choice);
		if(!canPlay && isFreeLead)
		{
			Vector3 lowest = hand[0];
			foreach(Vector3 card in hand)
			{
				if(card.x < lowest.x || (card.x == lowest.x && card.y < lowest.y))
				{
					lowest = card;
				}
			}
			choice = new List<Vector3>();
			choice.Add(lowest);
			canPlay = CPUCanPlay(choice);
		}
		if(!canPlay)
		{
			PassCheck();
		}
		else
		{
			currentTableHands = currentHands;
			ResultCheck(choice,hand,handOrder);
			// Laid low to high; a full house with its triple low is laid high to low, as the
			// player's Play does.
			choice.Sort((a, b) => a.x != b.x ? a.x.CompareTo(b.x) : a.y.CompareTo(b.y));
			if(currentTableHands.x == 5 && choice[0].x == choice[2].x)
			{
				choice.Reverse();
			}
			List<Transform> played = new List<Transform>();
			foreach(Vector3 card in choice)
			{
				int index = hand.IndexOf(card);
				played.Add(handTransforms[index]);
				hand.RemoveAt(index);
				handTransforms.RemoveAt(index);
			}
			currentPlayer = seat;
			CardPlacement(played,choice,currentTableHands.x == 13 ? dragonCards_Transform : table);
			count.text = hand.Count.ToString();
			if(hand.Count == 1)
			{
				LastOneCheck(lastOne);
			}
			if(hand.Count == 0)
			{
				currentWinner = seat;
			}
			// South may pass this hand: the Pass button turns green, as in PassCheck.
			if(next == HandOrder.South)
			{
				btn_Pass_Sprite.FindChild("Left").GetComponent<tk2dSprite>().SetSprite("btn_bg_green");
				btn_Pass_Sprite.FindChild("Right").GetComponent<tk2dSprite>().SetSprite("btn_bg_green");
				btn_Pass_Sprite.FindChild("btn_word_pass").GetComponent<tk2dSprite>().SetSprite("btn_word_pass");
			}
			currentUpperHandOrder = handOrder;
			handOrder = next;
		}
		playOrder = handOrder;
		currentSelections = playerSelections;
		HandsCheck(own_Deck_List,currentSelections);
	}

	/// <summary>
	/// The cards AISimulation plays for the seat from the live position: the sim_ hands start as
	/// copies of the live ones and the sim table, turn and table holder as the live ones. The cards
	/// gone from the seat's sim hand afterwards are the play (none: it passes).
	/// </summary>
	List<Vector3> CPUChoice(List<Vector3> hand, string side)
	{
		sim_Cpu_1_Deck_List = new List<Vector3>(cpu_1_Deck_List);
		sim_Cpu_2_Deck_List = new List<Vector3>(cpu_2_Deck_List);
		sim_Cpu_3_Deck_List = new List<Vector3>(cpu_3_Deck_List);
		sim_Cpu_4_Deck_List = new List<Vector3>(own_Deck_List);
		List<Vector3> simHand = side == "Left" ? sim_Cpu_1_Deck_List : (side == "Top" ? sim_Cpu_2_Deck_List : sim_Cpu_3_Deck_List);
		tempCurrentTableHands = currentTableHands;
		tempOrder = handOrder;
		tempCurrentOrder = currentUpperHandOrder;
		currentCPUSelection.Clear();
		AISimulation(simHand,side);
		return hand.FindAll(card => !simHand.Exists(left => left.x == card.x && left.y == card.y));
	}

	/// <summary>
	/// HandsCheck on the cards alone against the live table: true when they may be played, with
	/// currentHands set to the hand they make.
	/// </summary>
	bool CPUCanPlay(List<Vector3> cards)
	{
		HandsCheck(cards,cards);
		return canPlayHands;
	}

	// ---- Round driver ----
	/// <summary>
	/// The seat whose turn the driver last started. It goes back to None while a round is dealt,
	/// so the first turn of every round is started afresh even when it falls to the same seat.
	/// </summary>
	private HandOrder driverOrder = HandOrder.None;

	/// <summary>
	/// Start() & Flags: the frame loop of a round, once dealing has finished. While the table
	/// plays, taps reach TouchDetection and clicks MouseDetection. When the turn comes to South,
	/// currentPlayer becomes "Player", the middle buttons come in, NoHandCheck runs once and the
	/// hand-type buttons with a count above zero come in. A CPU seat moves once playTimer reaches
	/// 0.6 seconds scaled by gameSpeed (0.001 is the original pace). When a hand is empty the round
	/// ends after winDelayCounter has run a second: ClosingGame runs once and moves the scene to
	/// EnteringGameOver. While the settings dialog is open only the input runs, so btn_Setting can
	/// close it again, and no turn is taken.
	/// </summary>
	void Update()
	{
		if(!hasFinishedDrawing)
		{
			driverOrder = HandOrder.None;
			return;
		}
		if(GameManager.sceneState == State.InitializingSetting)
		{
			TouchDetection();
			MouseDetection();
			return;
		}
		if(GameManager.sceneState != State.Playing)
		{
			return;
		}
		if(own_Deck_List.Count <= 0 || cpu_1_Deck_List.Count <= 0 || cpu_2_Deck_List.Count <= 0 || cpu_3_Deck_List.Count <= 0)
		{
			winDelayCounter += Time.deltaTime;
			if(winDelayCounter >= 1.0f)
			{
				isFinished = true;
				ClosingGame();
			}
			return;
		}
		TouchDetection();
		MouseDetection();
		if(handOrder != driverOrder)
		{
			driverOrder = handOrder;
			playTimer = 0.0f;
			if(handOrder == HandOrder.South)
			{
				currentPlayer = "Player";
				middleButtonsAnim.Play("Middle_In");
				NoHandCheck();
				HandTypeButtonIn(btn_Pair_Transform, btn_pairCounts);
				HandTypeButtonIn(btn_Toak_Transform, btn_toakCounts);
				HandTypeButtonIn(btn_Straight_Transform, btn_straightCounts);
				HandTypeButtonIn(btn_Flush_Transform, btn_flushCounts);
				HandTypeButtonIn(btn_FullHouse_Transform, btn_fullHouseCounts);
				HandTypeButtonIn(btn_Foak_Transform, btn_foakCounts);
				HandTypeButtonIn(btn_SF_Transform, btn_straightflushCounts);
			}
		}
		else if(handOrder == HandOrder.West || handOrder == HandOrder.North || handOrder == HandOrder.East)
		{
			playTimer += Time.deltaTime;
			if(playTimer >= 0.6f * gameSpeed / 0.001f)
			{
				playTimer = 0.0f;
				CPUTurn();
			}
		}
	}

	/// <summary>
	/// Fades a hand-type button in when the hand holds that type (counts above zero), and hides it
	/// otherwise, so a button faded out on the last turn cannot be pressed.
	/// </summary>
	void HandTypeButtonIn(Transform button, int counts)
	{
		button.gameObject.SetActive(counts > 0);
		if(counts > 0)
		{
			button.GetComponent<Animation>().Play("Button_FadeIn");
		}
	}
}
