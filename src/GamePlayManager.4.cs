/*
 * Starts a round of a four-seat card game: it clears the last round's cards, resets the round
 * state, sets level-based odds and deals a 52-card deck one card at a time. Each card is a Vector3
 * whose x is the rank and y the suit. Its z holds the card's layout x position, which is how the
 * card data is matched to its spawned Transform when the hands are re-laid after sorting. Card
 * objects come from and go back to the "CardSpawner" pool, and loose cards are parented under
 * spawnerTransform. The coroutine ends by running HandsCheck on the sorted player hand, raising
 * hasFinishedDrawing and setting the scene state to Playing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PathologicalGames;
using Holoville.HOTween;
using CodeStage.AntiCheat.ObscuredTypes;
public partial class GamePlayManager : MonoBehaviour
{		
	/// <summary>
	/// Coroutine, so it has to be run with StartCoroutine. It yields once per dealt card, so the
	/// deal spreads over 52 steps, and hasFinishedDrawing stays false until the hands are sorted
	/// and checked at the end.
	/// </summary>
	public IEnumerator DrawCards()
	{
		GameManager.hasPlayed = true;
		upper_CPU_1.gameObject.SetActive(false);
		upper_CPU_2.gameObject.SetActive(false);
		upper_CPU_3.gameObject.SetActive(false);
		upper_Player.gameObject.SetActive(false);
		LanguageSetting();
		ButtonReset(0);
		mask_Obj.SetActive(false);
		// A stored HideBar flag of true moves the bottom bar down by 2 local units and sets the
		// toggle label to "Off". Otherwise the bar sits at 0 and the label reads "On".
		if(ObscuredPrefs.GetBool("HideBar"))
		{
			bottom_Transform.FindChild("Bottom").localPosition = new Vector3(0.0f,-2.0f,0.0f);
			hideText.text = "Off";
		}
		else
		{
			bottom_Transform.FindChild("Bottom").localPosition = new Vector3(0.0f,0.0f,0.0f);
			hideText.text = "On";
		}
		cpu_1_Transform.FindChild("Arrow").gameObject.SetActive(false);
		cpu_2_Transform.FindChild("Arrow").gameObject.SetActive(false);
		cpu_3_Transform.FindChild("Arrow").gameObject.SetActive(false);
		playerCurrency_Transform.FindChild("Arrow").gameObject.SetActive(false);
		// Each CPU table keeps three fixed children (Effects, Pass, Clear), the player table keeps
		// four (with YouWin), and the dragon-card holder keeps one (YouWin). A child count above
		// these numbers means cards from the last round are still there.
		if(	cpu_1_TableTransform.childCount > 3 || 
			cpu_2_TableTransform.childCount > 3 || 
			cpu_3_TableTransform.childCount > 3 || 
			playerTableTransforms.childCount > 4 || 
			dragonCards_Transform.childCount > 1)
		{
			// Every pass moves each non-fixed child out and hides the fixed ones. The while loop
			// repeats the pass until only the fixed children remain under the table.
			while(cpu_1_TableTransform.childCount > 3)
			{
				foreach(Transform child in cpu_1_TableTransform)
				{
					if(child.name != "Effects" && child.name != "Pass" && child.name != "Clear")
					{
						// The card is moved under spawnerTransform before it is despawned, so it
						// leaves the table's child count even when it is already inactive and is
						// not despawned.
						child.parent = spawnerTransform;
						if(child.gameObject.activeSelf)
						{
							PoolManager.Pools["CardSpawner"].Despawn(child);
						}
					}
					else
					{
						child.gameObject.SetActive(false);
					}
				}
			}
			while(cpu_2_TableTransform.childCount > 3)
			{
				foreach(Transform child in cpu_2_TableTransform)
				{
					if(child.name != "Effects" && child.name != "Pass" && child.name != "Clear")
					{
						child.parent = spawnerTransform;
						if(child.gameObject.activeSelf)
						{
							PoolManager.Pools["CardSpawner"].Despawn(child);
						}
					}
					else
					{
						child.gameObject.SetActive(false);
					}
				}
			}
			while(cpu_3_TableTransform.childCount > 3)
			{
				foreach(Transform child in cpu_3_TableTransform)
				{
					if(child.name != "Effects" && child.name != "Pass" && child.name != "Clear")
					{
						child.parent = spawnerTransform;
						if(child.gameObject.activeSelf)
						{
							PoolManager.Pools["CardSpawner"].Despawn(child);
						}
					}
					else
					{
						child.gameObject.SetActive(false);
					}
				}
			}
			// Same cleanup for the player's table. YouWin is kept as well, which is why the
			// threshold is four and not three.
			while(playerTableTransforms.childCount > 4)
			{
				foreach(Transform child in playerTableTransforms)
				{
					if(child.name != "Effects" && child.name != "Pass" && child.name != "YouWin" && child.name != "Clear")
					{
						child.parent = spawnerTransform;
						if(child.gameObject.activeSelf)
						{
							PoolManager.Pools["CardSpawner"].Despawn(child);
						}
					}
					else
					{
						child.gameObject.SetActive(false);
					}
				}
			}
			// Only YouWin stays under the dragon-card holder. Every other child is moved to
			// spawnerTransform and despawned if active.
			while(dragonCards_Transform.childCount > 1)
			{
				foreach(Transform child in dragonCards_Transform)
				{
					if(child.name != "YouWin")
					{
						child.parent = spawnerTransform;
						if(child.gameObject.activeSelf)
						{
							PoolManager.Pools["CardSpawner"].Despawn(child);
						}
					}
					else
					{
						child.gameObject.SetActive(false);
					}
				}
			}
		}
		// Screen aspect ratio relative to 16:9. For example, 1920x1080 gives 1.0, and 2340x1080
		// gives 2.1667/1.7778 ≈ 1.22, so the player's hand is widened on wider screens.
		float scale = (float)Screen.width/Screen.height/(16f/9.0f);
		Vector3 tempPosition = new Vector3(0.49955985f,0.00640625f,100);
		tempPosition = Camera.main.ViewportToWorldPoint(tempPosition);
		playerCards_Transform.position = tempPosition;
		playerCards_Transform.localScale = new Vector3(scale,scale,1.0f);
		
		cpu_1_Currency_Text.text = GameManager.CurrencyType(cpu_1_Currency);
		cpu_2_Currency_Text.text = GameManager.CurrencyType(cpu_2_Currency);
		cpu_3_Currency_Text.text = GameManager.CurrencyType(cpu_3_Currency);
		playerCurrency.text = GameManager.CurrencyType(GameManager.gameSave.Currency);
		hasFinishedDrawing = false;
		// Cards still held in the player's hand are moved under spawnerTransform first. DespawnAll
		// then returns every spawned card to the pool, and is only called when the pool reports
		// spawned items.
		foreach(Transform child in playerCards_Transform)
		{
			child.parent = spawnerTransform;
		}
		if(PoolManager.Pools["CardSpawner"].Count > 0)
		{
			PoolManager.Pools["CardSpawner"].DespawnAll();
		}
		// Reset Card;
		DeckGeneration();
		
		// DeckGeneration has refilled deck_List by this point. Everything below up to the deal
		// resets per-round hand, selection and counter state so nothing carries over from the last
		// round.
		playerTurnCounter = 0;
		hasFinishedDrawing = false;
		currentSelections = new List<Vector3>();
		currentCPUSelection = new List<Vector3>();
		currentTransforms = new List<Transform>();
		lastOne_Cpu_1.SetActive(false);
		lastOne_Cpu_2.SetActive(false);
		lastOne_Cpu_3.SetActive(false);
		lastOne_Player.SetActive(false);
		currentTableHands = Vector4.zero;
		currentHands = Vector4.zero;
		
		own_Deck_List = new List<Vector3>();
		own_DeckTransform_List = new List<Transform>();
		
		cpu_1_Deck_List = new List<Vector3>();
		cpu_2_Deck_List = new List<Vector3>();
		cpu_3_Deck_List = new List<Vector3>();

		sim_Cpu_1_Deck_List = new List<Vector3>();
		sim_Cpu_2_Deck_List = new List<Vector3>();
		sim_Cpu_3_Deck_List = new List<Vector3>();
		sim_Cpu_4_Deck_List = new List<Vector3>();

		cpu_1_DeckTransform_List = new List<Transform>();
		cpu_2_DeckTransform_List = new List<Transform>();
		cpu_3_DeckTransform_List = new List<Transform>();
		
		// Starting layout x positions. Player cards start at -6 and step by 1, and CPU cards start
		// at 100 and step by 1. Each card's x position is also written into its Vector3's z, so it
		// has to stay unique within a hand.
		float own_xPosition = -6;
		float cpu_1_xPosition = 100;
		float cpu_2_xPosition = 100;
		float cpu_3_xPosition = 100;
		
		int own_Index = 0;
		int cpu_1_Index = 0;
		int cpu_2_Index = 0;
		int cpu_3_Index = 0;
		
		// Seat that gets the next card: 1 is the player, 2 is CPU 3, 3 is CPU 2 and 4 is CPU 1,
		// and it cycles back to 1.
		int drawOrder = 1;
		
		winDelayCounter = 0;
		isFinished = false;
		isNoHand = false;
		//-------Set---Difficult-------//
		difficulty = Difficulty.Hard;
		//-------Set---Difficult-------//
		noHand_Transform.FindChild("noCards_").localScale = new Vector3(0.0f,0.0f,1.0f);
		// With a bet added, the bet number is checked and the panel is shown. Bet_In plays only if
		// the panel was hidden, so it does not replay on a panel that is already showing. Without
		// a bet, both language variants are scaled to zero and the panel is turned off.
		if((bool)GameManager.gameOver_Manager.hasAddedBet)
		{
			BetNumberCheck();
			if(!bet_Transform.gameObject.activeSelf)
			{
				bet_Transform.gameObject.SetActive(true);
				bet_Transform.GetComponent<Animation>().Play("Bet_In");
			}
		}
		else
		{
			bet_Transform.FindChild("ZH_TW").localScale = Vector3.zero;
			bet_Transform.FindChild("EN_US").localScale = Vector3.zero;
			bet_Transform.gameObject.SetActive(false);
		}
		
		isPlayerLuckyStar = false;
		whichCPULuckyStar = 0;
		
		//-------Set---Level & Luckystar Difficult-------//
		float winRate = GameManager.GetWinRate();
		hold_Big2_Chance = 90;
		// CPU lucky-star threshold on a 0–100 scale, where L is the level minus 1: (1 − 0.05·L +
		// 0.25·floor(L/5) − min(0.5, 0.1·floor(L/5)))·100. Level 1 gives 100, level 6 gives (0.75
		// + 0.25 − 0.1)·100 = 90, and level 11 gives (0.5 + 0.5 − 0.2)·100 = 80.
		float cpuLuckyStar = (float)(((1.0f-((GameManager.currentLevel-1)*0.05f))+(0.25*(System.Math.Floor((GameManager.currentLevel-1)/5.0f))) - System.Math.Min(0.5,(0.10000000149011612 * System.Math.Floor((GameManager.currentLevel-1)/5.0f)))) * 100.0f);
		// The player threshold is 30 below the CPU threshold and never below 0. For example, level
		// 1 gives 70 and level 6 gives 60.
		float playerLuckyStar = System.Math.Max(cpuLuckyStar-30.0f,0.0f);

		// Levels 1 to 5 get 50, 40, 30, 20 and 10. Any other level, including 0 or negative
		// values, gets 0.
		switch(GameManager.currentLevel)
		{
			case 1:
				dumbCPU_Chance = 50;
				break;
			case 2:
				dumbCPU_Chance = 40;
				break;
			case 3:
				dumbCPU_Chance = 30;
				break;
			case 4:
				dumbCPU_Chance = 20;
				break;
			case 5:
				dumbCPU_Chance = 10;
				break;
			default:
				dumbCPU_Chance = 0;
				break;
		}
		// The player test runs first, so the player and a CPU can never both be lucky in one
		// round. When a CPU is picked, Random.Range(1,4) returns 1, 2 or 3, matching cpu_1, cpu_2
		// and cpu_3.
		if(winRate <= playerLuckyStar)
		{
			isPlayerLuckyStar = true;
		}
		else if(winRate >= cpuLuckyStar)
		{
			whichCPULuckyStar = Random.Range(1,4);
		}
		//-------Set---Level & Luckystar Difficult-------//

		List<Vector2> luckStar_Deck_List = new List<Vector2>();
		// The pool used for lucky draws holds every card with rank 8 or higher that is still in
		// the generated deck.
		for(int i=0;i<deck_List.Count;i++)
		{
			if(deck_List[i].x >= 8)
			{
				luckStar_Deck_List.Add(deck_List[i]);
			}
		}
		
		// Reset Process
		currentSelections = new List<Vector3>();
		currentCPUSelection = new List<Vector3>();
		currentTransforms = new List<Transform>();
		resetCounter = 0;
		currentTableHands = Vector4.zero;
		currentHands = Vector4.zero;
		currentPairCounts = 0;
		currentToAKCounts = 0;
		currentFoAKCounts = 0;
		currentStraightCounts = 0;
		currentStraightFlushCounts = 0;
		dragonCounts = 0;
		btn_pairCounts = 0;
		btn_toakCounts = 0;
		btn_foakCounts = 0;
		btn_straightCounts = 0;
		btn_straightflushCounts = 0;
		btn_fullHouseCounts = 0;
		btn_flushCounts = 0;
		playTimer = 0.0f;
		
		currentUpperHandOrder = HandOrder.Null;
		canPlayHands = false;
		
		// Reset Smart Process
		smartTransform_List = new List<List<Transform>>();
		smart_Counter = "0";
		smart_Index = 0;
		tipTransform_List = new List<List<Transform>>();
		
		// Set Draw Card seed
		drawSeed = 0;
		// drawSeed is set to 0 just above, so the seed comes from the current time. The fixed-seed
		// branch only runs if that assignment changes.
		if(drawSeed != 0)
		{
			Random.seed = drawSeed;
		}
		else
		{
			System.DateTime reset = System.DateTime.Now;
			// Casting the tick count to int keeps only its low 32 bits. The result can be
			// negative, which is still a usable seed.
			int resetSeed = (int)reset.Ticks;
			Random.seed = resetSeed;
		}
		
		// 52 iterations with four seats in rotation give each seat 13 cards. The player is dealt
		// on iterations 0, 4, 8 and so on.
		for(int i=0;i<52;i++)
		{
			string drawOrderString = drawOrder.ToString();
			switch(drawOrderString)
			{
				case "1":
					{
						int drawIndex = 0;
						// A value from 0 to 99. The lucky path is taken when the player is lucky
						// and this roll is below luckStarModePercentage, so that field works as a
						// percentage.
						int luckstarChance = Random.Range(0,100);
						if(isPlayerLuckyStar && luckstarChance < luckStarModePercentage)
						{
							// Once every high card has been dealt, the lucky path falls back to a
							// normal random draw from the deck.
							if(luckStar_Deck_List.Count > 0)
							{
								drawIndex = Random.Range(0,luckStar_Deck_List.Count);
								own_Deck_List.Add(luckStar_Deck_List[drawIndex]);
								// The drawn card is removed from both lists. This keeps the lucky
								// pool a subset of the remaining deck, so the same card can never
								// be dealt twice.
								if(deck_List.Contains(luckStar_Deck_List[drawIndex]))
								{
									deck_List.Remove(luckStar_Deck_List[drawIndex]);
								}
								if(luckStar_Deck_List.Contains(luckStar_Deck_List[drawIndex]))
								{
									luckStar_Deck_List.Remove(luckStar_Deck_List[drawIndex]);
								}
							}
							else
							{
								drawIndex = Random.Range(0,deck_List.Count);
								own_Deck_List.Add(deck_List[drawIndex]);
								deck_List.Remove(deck_List[drawIndex]);
							}
						}
						else
						{
							drawIndex = Random.Range(0,deck_List.Count);
							own_Deck_List.Add(deck_List[drawIndex]);
							// A normal draw also removes the card from the lucky pool, for the
							// same reason.
							if(luckStar_Deck_List.Contains(deck_List[drawIndex]))
							{
								luckStar_Deck_List.Remove(deck_List[drawIndex]);
							}
							deck_List.Remove(deck_List[drawIndex]);
						}
					}
					// Stores the card's layout x position in z. The sorting step later uses it to
					// find the Transform that belongs to this card.
					own_Deck_List[own_Index] = new Vector3(own_Deck_List[own_Index].x,own_Deck_List[own_Index].y,own_xPosition);
					Transform tempCard = PoolManager.Pools["CardSpawner"].Spawn("Card",playerCards_Transform);
					// Local z is minus the card index, so each later card sits in front of the
					// ones before it.
					tempCard.localPosition = new Vector3(own_xPosition, 1.74f, (float)(own_Index*-1));
					tempCard.localScale = new Vector3(1.0f,1.0f,1.0f);
					tempCard.FindChild("Card").GetComponent<BoxCollider>().enabled = true;
					tempCard.FindChild("Card").tag = "Card";
					tempCard.FindChild("Card").GetComponent<tk2dSprite>().SetSprite("card");
					// The card base gets order index·2, the face picture gets +1 and the number
					// and suit sprites get +2. The next card's base (index·2 + 2) therefore draws
					// at least level with the previous card's top layer.
					tempCard.FindChild("Card").GetComponent<tk2dSprite>().SortingOrder = own_Index*2;
					button_AudioPlayer.PlayOneShot(gameManager.effectClips[1]);
					int order = own_Index*2;
					foreach(Transform child in tempCard.FindChild("Card"))
					{
						string nameString = child.name;
						switch(nameString)
						{
							case "Number":
								string suit = string.Empty;
								// The number sprite uses the "b_" prefix when the suit equals
								// suitType or is 4, and "r_" otherwise. The rank is appended to
								// the prefix.
								if(own_Deck_List[own_Index].y == suitType || own_Deck_List[own_Index].y == 4)
								{
									suit = "b_";
								}
								else
								{
									suit = "r_";
								}
								child.GetComponent<tk2dSprite>().SetSprite(suit+own_Deck_List[own_Index].x);
								child.GetComponent<tk2dSprite>().SortingOrder = order + 2;
								break;
							case "Suit":
								// Ranks 9, 10 and 11 use the suit sprite with an "s" suffix. Every
								// other rank uses the plain "suit_" plus suit name.
								string numberString = own_Deck_List[own_Index].x.ToString();
								switch(numberString)
								{
									case "9":
										child.GetComponent<tk2dSprite>().SetSprite("suit_"+own_Deck_List[own_Index].y+"s");
										break;
									case "10":
										child.GetComponent<tk2dSprite>().SetSprite("suit_"+own_Deck_List[own_Index].y+"s");
										break;
									case "11":
										child.GetComponent<tk2dSprite>().SetSprite("suit_"+own_Deck_List[own_Index].y+"s");
										break;
									default:
										child.GetComponent<tk2dSprite>().SetSprite("suit_"+own_Deck_List[own_Index].y);
										break;
								}
								child.GetComponent<tk2dSprite>().SortingOrder = order + 2;
								break;
							default:
								// Every other child is the face picture. It is shown as "j", "q"
								// or "k" for ranks 9, 10 and 11, and hidden for every other rank.
								switch(own_Deck_List[own_Index].x.ToString())
								{
									case "9":
										child.gameObject.SetActive(true);
										child.GetComponent<tk2dSprite>().SetSprite("j");
										break;
									case "10":
										child.gameObject.SetActive(true);
										child.GetComponent<tk2dSprite>().SetSprite("q");
										break;
									case "11":
										child.gameObject.SetActive(true);
										child.GetComponent<tk2dSprite>().SetSprite("k");
										break;
									default:
										child.gameObject.SetActive(false);
										break;
								}
								child.GetComponent<tk2dSprite>().SortingOrder = order + 1;
								break;
						}
					}
					own_xPosition++;
					own_DeckTransform_List.Add(tempCard);
					own_Index++;
					// Moves the deal to seat 2, which is CPU 3.
					drawOrder = 2;
					break;
				case "2":
					{
						int drawIndex = 0;
						int luckstarChance = Random.Range(0,100);
						if(whichCPULuckyStar == 3 && luckstarChance < luckStarModePercentage)
						{
							if(luckStar_Deck_List.Count > 0)
							{
								drawIndex = Random.Range(0,luckStar_Deck_List.Count);
								cpu_3_Deck_List.Add(luckStar_Deck_List[drawIndex]);
								if(deck_List.Contains(luckStar_Deck_List[drawIndex]))
								{
									deck_List.Remove(luckStar_Deck_List[drawIndex]);
								}
								if(luckStar_Deck_List.Contains(luckStar_Deck_List[drawIndex]))
								{
									luckStar_Deck_List.Remove(luckStar_Deck_List[drawIndex]);
								}
							}
							else
							{
								drawIndex = Random.Range(0,deck_List.Count);
								cpu_3_Deck_List.Add(deck_List[drawIndex]);
								deck_List.Remove(deck_List[drawIndex]);
							}
						}
						else
						{
							drawIndex = Random.Range(0,deck_List.Count);
							cpu_3_Deck_List.Add(deck_List[drawIndex]);
							if(luckStar_Deck_List.Contains(deck_List[drawIndex]))
							{
								luckStar_Deck_List.Remove(deck_List[drawIndex]);
							}
							deck_List.Remove(deck_List[drawIndex]);
						}
					}
					// The count label is updated after each card, so it climbs to 13 while the
					// deal runs.
					count_Cpu_3.text = cpu_3_Deck_List.Count.ToString();
					cpu_3_Deck_List[cpu_3_Index] = new Vector3(cpu_3_Deck_List[cpu_3_Index].x,cpu_3_Deck_List[cpu_3_Index].y,cpu_3_xPosition);
					// CPU cards are parented under spawnerTransform, not a hand holder, and all
					// show the same back sprite. Their real rank and suit live only in the CPU
					// deck lists.
					Transform tempCard1 = PoolManager.Pools["CardSpawner"].Spawn("Card",new Vector3(cpu_3_xPosition,2.38f,0),Quaternion.Euler(new Vector3(0,0,0)),spawnerTransform);
					tempCard1.localPosition = new Vector3(cpu_3_xPosition,2.38f,0);
					tempCard1.localScale = new Vector3(1.0f,1.0f,1.0f);
					tempCard1.FindChild("Card").tag = "CPU_Card";
					tempCard1.FindChild("Card").GetComponent<tk2dSprite>().SetSprite("icon_ai_card");
					tempCard1.FindChild("Card").GetComponent<tk2dSprite>().SortingOrder = cpu_3_Index;
					cpu_3_xPosition++;
					cpu_3_DeckTransform_List.Add(tempCard1);
					cpu_3_Index++;
					drawOrder = 3;
					break;
				case "3":
					{
						int drawIndex = 0;
						int luckstarChance = Random.Range(0,100);
						if(whichCPULuckyStar == 2 && luckstarChance < luckStarModePercentage)
						{
							if(luckStar_Deck_List.Count > 0)
							{
								drawIndex = Random.Range(0,luckStar_Deck_List.Count);
								cpu_2_Deck_List.Add(luckStar_Deck_List[drawIndex]);
								if(deck_List.Contains(luckStar_Deck_List[drawIndex]))
								{
									deck_List.Remove(luckStar_Deck_List[drawIndex]);
								}
								if(luckStar_Deck_List.Contains(luckStar_Deck_List[drawIndex]))
								{
									luckStar_Deck_List.Remove(luckStar_Deck_List[drawIndex]);
								}
							}
							else
							{
								drawIndex = Random.Range(0,deck_List.Count);
								cpu_2_Deck_List.Add(deck_List[drawIndex]);
								deck_List.Remove(deck_List[drawIndex]);
							}
						}
						else
						{
							drawIndex = Random.Range(0,deck_List.Count);
							cpu_2_Deck_List.Add(deck_List[drawIndex]);
							if(luckStar_Deck_List.Contains(deck_List[drawIndex]))
							{
								luckStar_Deck_List.Remove(deck_List[drawIndex]);
							}
							deck_List.Remove(deck_List[drawIndex]);
						}
					}
					count_Cpu_2.text = cpu_2_Deck_List.Count.ToString();
					cpu_2_Deck_List[cpu_2_Index] = new Vector3(cpu_2_Deck_List[cpu_2_Index].x,cpu_2_Deck_List[cpu_2_Index].y,cpu_2_xPosition);
					Transform tempCard2 = PoolManager.Pools["CardSpawner"].Spawn("Card",new Vector3(cpu_2_xPosition,10.0f,0),Quaternion.Euler(Vector3.zero),spawnerTransform);
					tempCard2.localPosition = new Vector3(cpu_2_xPosition,10.0f,0);
					tempCard2.localScale = new Vector3(1.0f,1.0f,1.0f);
					tempCard2.FindChild("Card").tag = "CPU_Card";
					tempCard2.FindChild("Card").GetComponent<tk2dSprite>().SetSprite("icon_ai_card");
					tempCard2.FindChild("Card").GetComponent<tk2dSprite>().SortingOrder = cpu_2_Index;
					cpu_2_xPosition++;
					cpu_2_DeckTransform_List.Add(tempCard2);
					cpu_2_Index++;
					drawOrder = 4;
					break;
				case "4":
					{
						int drawIndex = 0;
						int luckstarChance = Random.Range(0,100);
						if(whichCPULuckyStar == 1 && luckstarChance < luckStarModePercentage)
						{
							if(luckStar_Deck_List.Count > 0)
							{
								drawIndex = Random.Range(0,luckStar_Deck_List.Count);
								cpu_1_Deck_List.Add(luckStar_Deck_List[drawIndex]);
								if(deck_List.Contains(luckStar_Deck_List[drawIndex]))
								{
									deck_List.Remove(luckStar_Deck_List[drawIndex]);
								}
								if(luckStar_Deck_List.Contains(luckStar_Deck_List[drawIndex]))
								{
									luckStar_Deck_List.Remove(luckStar_Deck_List[drawIndex]);
								}
							}
							else
							{
								drawIndex = Random.Range(0,deck_List.Count);
								cpu_1_Deck_List.Add(deck_List[drawIndex]);
								deck_List.Remove(deck_List[drawIndex]);
							}
						}
						else
						{
							drawIndex = Random.Range(0,deck_List.Count);
							cpu_1_Deck_List.Add(deck_List[drawIndex]);
							if(luckStar_Deck_List.Contains(deck_List[drawIndex]))
							{
								luckStar_Deck_List.Remove(deck_List[drawIndex]);
							}
							deck_List.Remove(deck_List[drawIndex]);
						}
					}
					count_Cpu_1.text = cpu_1_Deck_List.Count.ToString();
					cpu_1_Deck_List[cpu_1_Index] = new Vector3(cpu_1_Deck_List[cpu_1_Index].x,cpu_1_Deck_List[cpu_1_Index].y,cpu_1_xPosition);
					Transform tempCard3 = PoolManager.Pools["CardSpawner"].Spawn("Card",new Vector3(cpu_1_xPosition,2.05f,0),Quaternion.Euler(new Vector3(0,0,0)),spawnerTransform);
					tempCard3.localPosition = new Vector3(cpu_1_xPosition,2.05f,0);
					tempCard3.localScale = new Vector3(1.0f,1.0f,1.0f);
					tempCard3.FindChild("Card").tag = "CPU_Card";
					tempCard3.FindChild("Card").GetComponent<tk2dSprite>().SetSprite("icon_ai_card");
					tempCard3.FindChild("Card").GetComponent<tk2dSprite>().SortingOrder = cpu_1_Index;
					cpu_1_xPosition++;
					cpu_1_DeckTransform_List.Add(tempCard3);
					cpu_1_Index++;
					drawOrder = 1;
					break;
			}
			// A zero-second wait still pauses the coroutine until the next frame, so one card
			// appears per frame.
			yield return new WaitForSeconds(0.0f);
		}

		// Sorting
		List<Transform> temp_DeckTransform_List_Remove = new List<Transform>(own_DeckTransform_List);
		List<Transform> temp_DeckTransform_List_Add = new List<Transform>();
		// List.Sort is not stable and this comparison looks only at rank, so the order of cards
		// with equal rank is not fixed after it.
		own_Deck_List.Sort(delegate(Vector3 a, Vector3 b) 
		{
			return a.x.CompareTo(b.x);
		});
		// A bubble pass repeated once per card orders cards of equal rank by suit. With 13 cards,
		// 13 passes are enough for any order.
		for(int i0=0;i0<own_Deck_List.Count;i0++)
		{	
			for(int i=0;i<own_Deck_List.Count;i++)
			{
				if(i < own_Deck_List.Count-1)
				{
					if(own_Deck_List[i].x == own_Deck_List[i+1].x)
					{
						if(own_Deck_List[i].y > own_Deck_List[i+1].y)
						{
							Vector3 tempVectorHolder_1 = own_Deck_List[i+1];
							Vector3 tempVectorHolder_2 = own_Deck_List[i];
							own_Deck_List[i+1] = tempVectorHolder_2;
							own_Deck_List[i] = tempVectorHolder_1;
						}
					}
				}
			}
		}
		// Each sorted card finds its Transform by matching the stored z against the Transform's
		// current local x. Matched Transforms are removed from the search list so each one is used
		// only once.
		for(int i=0;i<own_Deck_List.Count;i++)
		{
			foreach(Transform child in temp_DeckTransform_List_Remove)
			{
				if(child.localPosition.x == own_Deck_List[i].z)
				{
					// The card is moved to its sorted slot. For example, the third card (i = 2)
					// goes to x = -4 with z = -2.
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
					// z is updated to the new slot so that later lookups keep matching the moved
					// Transform.
					own_Deck_List[i] = new Vector3(own_Deck_List[i].x,own_Deck_List[i].y,-6+i*1);
					temp_DeckTransform_List_Add.Add(child);
					temp_DeckTransform_List_Remove.Remove(child);
					break;
				}
			}
			// The card with x 1 and y 1 decides who starts. The same check in each CPU block below
			// sets West, North or East. After sorting it can only be the first card, so the first
			// card alone sets the Pass button's look.
			if(own_Deck_List[i].x == 1 && own_Deck_List[i].y == 1)
			{
				handOrder = HandOrder.South;
				playOrder = HandOrder.South;
				currentUpperHandOrder = HandOrder.South;
				btn_Pass_Sprite.FindChild("Left").GetComponent<tk2dSprite>().SetSprite("btn_bg_black");
				btn_Pass_Sprite.FindChild("Right").GetComponent<tk2dSprite>().SetSprite("btn_bg_black");
				btn_Pass_Sprite.FindChild("btn_word_pass").GetComponent<tk2dSprite>().SetSprite("btn_word_pass2");
			}
			else if(i == 0)
			{
				btn_Pass_Sprite.FindChild("Left").GetComponent<tk2dSprite>().SetSprite("btn_bg_green");
				btn_Pass_Sprite.FindChild("Right").GetComponent<tk2dSprite>().SetSprite("btn_bg_green");
				btn_Pass_Sprite.FindChild("btn_word_pass").GetComponent<tk2dSprite>().SetSprite("btn_word_pass");
			}
			
		}
		own_DeckTransform_List = temp_DeckTransform_List_Add;
		// Every card except the last gets a 1-unit-wide collider shifted left by 0.7. Cards sit 1
		// unit apart, so this limits each overlapped card to its own strip. The last card keeps
		// the full 2.45-unit width.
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
		
		// cpu 1
		temp_DeckTransform_List_Remove = new List<Transform>(cpu_1_DeckTransform_List);
		temp_DeckTransform_List_Add = new List<Transform>();
		// CPU hands are sorted by rank only, with no suit pass, and are re-laid from x = 100 in
		// the same way.
		cpu_1_Deck_List.Sort(delegate(Vector3 a, Vector3 b) 
		{
			return a.x.CompareTo(b.x);
		});
		for(int i=0;i<cpu_1_Deck_List.Count;i++)
		{
			
			foreach(Transform child in temp_DeckTransform_List_Remove)
			{
				if(child.localPosition.x == cpu_1_Deck_List[i].z)
				{
					
					// Assigning a Vector2 sets the local z to 0, and the sorting order is simply
					// the card's index.
					child.localPosition = new Vector2(100+i*1,child.localPosition.y);
					child.FindChild("Card").GetComponent<tk2dSprite>().SortingOrder = i;
					cpu_1_Deck_List[i] = new Vector3(cpu_1_Deck_List[i].x,cpu_1_Deck_List[i].y,100+i*1);
					
					temp_DeckTransform_List_Add.Add(child);
					temp_DeckTransform_List_Remove.Remove(child);
					break;
				}
			}
			if(cpu_1_Deck_List[i].x == 1 && cpu_1_Deck_List[i].y == 1)
			{
				handOrder = HandOrder.West;
				playOrder = HandOrder.West;
			}
			
		}
		cpu_1_DeckTransform_List = temp_DeckTransform_List_Add;

		// cpu 2
		temp_DeckTransform_List_Remove = new List<Transform>(cpu_2_DeckTransform_List);
		temp_DeckTransform_List_Add = new List<Transform>();
		cpu_2_Deck_List.Sort(delegate(Vector3 a, Vector3 b) 
		{
			return a.x.CompareTo(b.x);
		});
		for(int i=0;i<cpu_2_Deck_List.Count;i++)
		{
			
			foreach(Transform child in temp_DeckTransform_List_Remove)
			{
				if(child.localPosition.x == cpu_2_Deck_List[i].z)
				{
					
					child.localPosition = new Vector2(100+i*1,child.localPosition.y);
					child.FindChild("Card").GetComponent<tk2dSprite>().SortingOrder = i;
					cpu_2_Deck_List[i] = new Vector3(cpu_2_Deck_List[i].x,cpu_2_Deck_List[i].y,100+i*1);
					
					temp_DeckTransform_List_Add.Add(child);
					temp_DeckTransform_List_Remove.Remove(child);
					break;
				}
			}
			if(cpu_2_Deck_List[i].x == 1 && cpu_2_Deck_List[i].y == 1)
			{
				handOrder = HandOrder.North;
				playOrder = HandOrder.North;
			}
			
		}
		cpu_2_DeckTransform_List = temp_DeckTransform_List_Add;
		
		// cpu_3
		temp_DeckTransform_List_Remove = new List<Transform>(cpu_3_DeckTransform_List);
		temp_DeckTransform_List_Add = new List<Transform>();
		cpu_3_Deck_List.Sort(delegate(Vector3 a, Vector3 b) 
		{
			return a.x.CompareTo(b.x);
		});
		for(int i=0;i<cpu_3_Deck_List.Count;i++)
		{
			
			foreach(Transform child in temp_DeckTransform_List_Remove)
			{
				if(child.localPosition.x == cpu_3_Deck_List[i].z)
				{
					
					child.localPosition = new Vector2(100+i*1,child.localPosition.y);
					child.FindChild("Card").GetComponent<tk2dSprite>().SortingOrder = i;
					cpu_3_Deck_List[i] = new Vector3(cpu_3_Deck_List[i].x,cpu_3_Deck_List[i].y,100+i*1);
					
					temp_DeckTransform_List_Add.Add(child);
					temp_DeckTransform_List_Remove.Remove(child);
					break;
				}
			}
			if(cpu_3_Deck_List[i].x == 1 && cpu_3_Deck_List[i].y == 1)
			{
				handOrder = HandOrder.East;
				playOrder = HandOrder.East;
			}
			
		}
		cpu_3_DeckTransform_List = temp_DeckTransform_List_Add;

		// HandsCheck runs on the sorted player hand with an empty selection. After that the round
		// is marked as drawn and play begins.
		HandsCheck(own_Deck_List,currentSelections);
		hasFinishedDrawing = true;
		GameManager.sceneState = State.Playing;
	}
}
