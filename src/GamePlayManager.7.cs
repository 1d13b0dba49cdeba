/*
 * Chooses a play for a computer seat by Monte Carlo rollouts. Each candidate hand in
 * possibleHandsValue, plus one extra slot that stands for passing, is applied to a copy of the
 * seat's deck. Then simulationCounts rollouts are played from copies of all four decks through
 * AISimulation until some seat runs out of cards or a step cap is reached. Each slot collects
 * wins, a score built with GameOverCalculation from the cards seats still hold, and an average of
 * this seat's leftover cards when another seat goes out first. The slot with the highest score is
 * the choice, written to randomHands only once some hand is down to five cards or fewer. The
 * method relies on shared fields: HandsCheck must leave its result in currentHands, and the sim_
 * deck lists, tempOrder, tempCurrentOrder and tempCurrentTableHands are reset at the start of
 * every rollout.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public partial class GamePlayManager : MonoBehaviour
{
	//AI - Simulation
	void MonteCarloMethod (List<List<Transform>> possibleHandsValue, List<Transform> tempTransformValue, string type, int randomValue, List<float> indexValue)
	{
		//result list length
		int resultCounts = possibleHandsValue.Count;

		//last resultList is 'pass' function
		Vector4[] result = new Vector4[resultCounts + 1];
		// Every slot starts at zero; slot resultCounts is the pass option, so three candidates
		// give slots 0 to 3.
		for (int i = 0; i < result.Length; i++) {
			result [i] = Vector4.zero;
		}

		string ownOrder = string.Empty;

		List<Transform> currentResult_Temp = new List<Transform> ();
		List<Vector3> ownDeckList_New = new List<Vector3> (); 

		List<Transform> tempList_Temp = new List<Transform> ();

		Vector4 hands_Temp = Vector4.zero;

		// Maps the acting seat to a deck: West uses cpu_1_Deck_List, North cpu_2_Deck_List, East
		// cpu_3_Deck_List and South own_Deck_List. For any other handOrder ownOrder stays empty,
		// so no deck is copied and tempOrder stays Null in each rollout.
		switch (handOrder) {
		case HandOrder.West:
			ownOrder = "CPU_1";
			break;
		case HandOrder.North:
			ownOrder = "CPU_2";
			break;
		case HandOrder.East:
			ownOrder = "CPU_3";
			break;
		case HandOrder.South:
			ownOrder = "CPU_4";
			break;
		}

		//have hands
		if (resultCounts > 0) {

			for (int z = 0; z < resultCounts + 1; z++) {	
				// Per slot, x holds the slot index, y the rollouts this seat won, w a running
				// score (raised on a win, lowered on a loss) and z the leftover-card average.
				// winCounts counts, for this slot only, the rollouts in which another seat emptied
				// its hand first, and is the divisor for z.
				result [z].x = z;
				int winCounts = 0;

				//current hands is existed
				currentResult_Temp.Clear ();
				if (z < resultCounts) {
					// The copy is sorted below, so the caller's candidate list keeps its order.
					currentResult_Temp = new List<Transform> (possibleHandsValue [z]);
				} 	
				ownDeckList_New.Clear ();
				// Indices into this copy are used to read ownDeckList_New, so tempTransformValue
				// must line up index for index with the seat's deck list.
				tempList_Temp = new List<Transform> (tempTransformValue);

				hands_Temp = Vector4.zero;

				// currentCPUSelection is a shared field and must be empty before this play's cards
				// are gathered into it for HandsCheck.
				currentCPUSelection.Clear ();

				//last temp index is pass
				if (z < resultCounts) {
					//copy client deckList
					switch (ownOrder) {
					case "CPU_1":
						ownDeckList_New = new List<Vector3> (cpu_1_Deck_List);
						break;
					case "CPU_2":
						ownDeckList_New = new List<Vector3> (cpu_2_Deck_List);
						break;
					case "CPU_3":
						ownDeckList_New = new List<Vector3> (cpu_3_Deck_List);
						break;
					case "CPU_4":
						ownDeckList_New = new List<Vector3> (own_Deck_List);
						break;
					}


					// Cards are matched in localPosition.x order: a transform's localPosition.x is
					// compared with a deck entry's z, and every entry with that z is added, so
					// duplicate z values add more than one entry.
					currentResult_Temp.Sort (delegate(Transform a, Transform b) {
						return a.localPosition.x.CompareTo (b.localPosition.x);
					});
					for (int i = 0; i < currentResult_Temp.Count; i++) {
						for (int j = 0; j < ownDeckList_New.Count; j++) {
							if (currentResult_Temp [i].localPosition.x == ownDeckList_New [j].z) {
								currentCPUSelection.Add (ownDeckList_New [j]);
							}
						}
					}

					// HandsCheck leaves its result in currentHands, which is copied at once as
					// this slot's table hand; the selection is then cleared so it does not carry
					// into the next slot.
					HandsCheck (currentCPUSelection, currentCPUSelection);
					hands_Temp = currentHands;
					currentCPUSelection.Clear ();

					//Remove index of Hands
					for (int k = 0; k < currentResult_Temp.Count; k++) {
						// For each card in the play, the deck entry at the same index as that
						// transform in tempTransformValue supplies the z key to remove.
						for (int l = 0; l < tempList_Temp.Count; l++) {
							if (tempList_Temp [l] == currentResult_Temp [k]) {
								indexValue.Add (ownDeckList_New [l].z);
							}
						}
					}

					// Every deck entry whose z equals a collected key is dropped; values already
					// in indexValue on entry remove matching cards too.
					foreach (float removeLists in indexValue) {
						ownDeckList_New.RemoveAll (removingLists => removingLists.z == removeLists);
					}

					// indexValue comes from the caller and is emptied here, so the caller sees it
					// cleared after the call.
					indexValue.Clear ();
					currentResult_Temp.Clear ();
					// The remaining cards are ordered by x, and their z is then overwritten with a
					// layout offset, so from here on z no longer holds the matching key.
					ownDeckList_New.Sort (delegate(Vector3 a, Vector3 b) {
						return a.x.CompareTo (b.x);
					});

					// type picks a base and step for the new z: Top, Left and Right step 0.17,
					// Bottom steps 0.7. For the third card (i = 2), Top gives -5.44 + 0.34 = -5.1
					// and Bottom gives -4.52 + 1.4 = -3.12. Any other type leaves z unchanged.
					switch (type) {
					//top
					case "Top":
						for (int i = 0; i < ownDeckList_New.Count; i++) {
							Vector3 tempIndex = new Vector3 (ownDeckList_New [i].x, ownDeckList_New [i].y, -5.44f + (i * 0.17f));
							ownDeckList_New [i] = tempIndex;
						}
						break;

					//bottom
					case "Bottom":
						for (int i = 0; i < ownDeckList_New.Count; i++) {
							Vector3 tempIndex = new Vector3 (ownDeckList_New [i].x, ownDeckList_New [i].y, -4.52f + (i * 0.7f));
							ownDeckList_New [i] = tempIndex;
						}
						break;

					//left
					case "Left":
						for (int i = 0; i < ownDeckList_New.Count; i++) {
							Vector3 tempIndex = new Vector3 (ownDeckList_New [i].x, ownDeckList_New [i].y, -18.66f + (i * 0.17f));
							ownDeckList_New [i] = tempIndex;
						}

						break;

					//right
					case "Right":
						for (int i = 0; i < ownDeckList_New.Count; i++) {
							Vector3 tempIndex = new Vector3 (ownDeckList_New [i].x, ownDeckList_New [i].y, 16.56f + (i * 0.17f));
							ownDeckList_New [i] = tempIndex;
						}
						break;
					}
				} else {
					// For the pass slot no cards leave the hand, and currentTableHands stays the
					// hand to beat.
					hands_Temp = currentTableHands;
				}

				//simulation Counts
				for (int n = 0; n < simulationCounts; n++) {
					//win-condition
					//win-lose
					bool isLose = false;

					// Each rollout starts from fresh copies of the four live decks, so one
					// rollout's simulated plays do not carry into the next.
					sim_Cpu_1_Deck_List = new List<Vector3> (cpu_1_Deck_List);
					sim_Cpu_2_Deck_List = new List<Vector3> (cpu_2_Deck_List);
					sim_Cpu_3_Deck_List = new List<Vector3> (cpu_3_Deck_List);
					sim_Cpu_4_Deck_List = new List<Vector3> (own_Deck_List);


					// tempCurrentOrder starts as the seat that made the current table hand and
					// tempCurrentTableHands as this slot's hand; the switch below overrides these
					// per seat.
					tempOrder = HandOrder.Null;
					tempCurrentOrder = currentUpperHandOrder;
					tempCurrentTableHands = hands_Temp;

					// When a play is tried, the seat's simulated deck is its deck minus the play,
					// and the seat becomes owner of the table hand. tempOrder is set to the next
					// seat to act: West is followed by South, North by West, East by North and
					// South by East.
					switch (ownOrder) {
					case "CPU_1":
						if (z < resultCounts) {
							sim_Cpu_1_Deck_List = new List<Vector3> (ownDeckList_New);
							tempCurrentOrder = HandOrder.West;
						} else {
							// On a pass, if the next seat to act is the one that made the table
							// hand, the simulated table hand becomes (100, 0, 0, 0) rather than
							// currentTableHands.
							switch (tempCurrentOrder) {
							case HandOrder.South:
								tempCurrentTableHands = new Vector4 (100f, 0f, 0f, 0f);
								break;
							}
						}
						tempOrder = HandOrder.South;
						break;
					case "CPU_2":
						if (z < resultCounts) {
							sim_Cpu_2_Deck_List = new List<Vector3> (ownDeckList_New);
							tempCurrentOrder = HandOrder.North;
						} else {
							switch (tempCurrentOrder) {
							case HandOrder.West:
								tempCurrentTableHands = new Vector4 (100f, 0f, 0f, 0f);
								break;
							}
						}
						tempOrder = HandOrder.West;
						break;
					case "CPU_3":
						if (z < resultCounts) {
							sim_Cpu_3_Deck_List = new List<Vector3> (ownDeckList_New);
							tempCurrentOrder = HandOrder.East;
						} else {
							switch (tempCurrentOrder) {
							case HandOrder.North:
								tempCurrentTableHands = new Vector4 (100f, 0f, 0f, 0f);
								break;
							}
						}
						tempOrder = HandOrder.North;
						break;
					case "CPU_4":
						if (z < resultCounts) {
							sim_Cpu_4_Deck_List = new List<Vector3> (ownDeckList_New);
							tempCurrentOrder = HandOrder.South;
						} else {
							switch (tempCurrentOrder) {
							case HandOrder.East:
								tempCurrentTableHands = new Vector4 (100f, 0f, 0f, 0f);
								break;
							}
						}
						tempOrder = HandOrder.East;
						break;
					}

					// lastIndex caps a rollout at 150 steps. A capped rollout adds no win or loss,
					// but on the final rollout it still turns a positive z into an average.
					int lastIndex = 0;
					while (!isLose) {
						lastIndex++;
						if (lastIndex >= 150) {
							isLose = true;
							// On the last rollout the cap turns an existing z into an average, as
							// the other last-rollout branches do.
							if (result [z].z > 0 && n >= simulationCounts - 1) {
								result [z].z /= winCounts;
							}
							break;
						}

						// A rollout ends as soon as any seat has emptied its hand, so only the
						// first seat to go out is scored. A play that empties this seat's hand
						// wins the rollout at once, scored like any other win by the cards the
						// other seats hold (this seat's empty hand adds 0).
						if (sim_Cpu_1_Deck_List.Count <= 0 || sim_Cpu_2_Deck_List.Count <= 0 || sim_Cpu_3_Deck_List.Count <= 0 || sim_Cpu_4_Deck_List.Count <= 0) {
							if (z < resultCounts && ownDeckList_New.Count <= 0) {
								// The play is this seat's whole live hand.
								List<Vector3> allIn = ownOrder == "CPU_1" ? cpu_1_Deck_List : ownOrder == "CPU_2" ? cpu_2_Deck_List : ownOrder == "CPU_3" ? cpu_3_Deck_List : own_Deck_List;
								// Here the simulated own deck is empty, so the seat's full live
								// deck is passed to SimResultCheck with this slot's owner and
								// table hand.
								SimResultCheck (allIn, allIn, tempCurrentOrder, hands_Temp);
								result [z].y += 1;
								result [z].w += (float)(GameManager.gameOver_Manager.GameOverCalculation (sim_Cpu_1_Deck_List.Count, sim_Cpu_1_Multiplier, sim_Winner_Multiplier)
									+ GameManager.gameOver_Manager.GameOverCalculation (sim_Cpu_2_Deck_List.Count, sim_Cpu_2_Multiplier, sim_Winner_Multiplier)
									+ GameManager.gameOver_Manager.GameOverCalculation (sim_Cpu_3_Deck_List.Count, sim_Cpu_3_Multiplier, sim_Winner_Multiplier)
									+ GameManager.gameOver_Manager.GameOverCalculation (sim_Cpu_4_Deck_List.Count, sim_Cpu_4_Multiplier, sim_Winner_Multiplier));
							}
							isLose = true;
							break;
						}


						// The seat to act is read from tempOrder, which this loop does not change
						// itself. After that seat's simulated turn, an emptied hand is scored from
						// this seat's point of view.
						switch (tempOrder) {	
						case HandOrder.West:
							{
								AISimulation (sim_Cpu_1_Deck_List, "Left");
								if (sim_Cpu_1_Deck_List.Count <= 0) {
									switch (ownOrder) {
									case "CPU_1":
										// This seat went out first: y counts a win and w gains
										// GameOverCalculation of each other seat's remaining
										// cards. On the final rollout a positive z is divided by
										// winCounts.
										result [z].y += 1;

										double p1 = sim_Cpu_2_Deck_List.Count;
										p1 = GameManager.gameOver_Manager.GameOverCalculation (p1, sim_Cpu_2_Multiplier, sim_Winner_Multiplier);

										double p2 = sim_Cpu_3_Deck_List.Count;
										p2 = GameManager.gameOver_Manager.GameOverCalculation (p2, sim_Cpu_3_Multiplier, sim_Winner_Multiplier);

										double p3 = sim_Cpu_4_Deck_List.Count;
										p3 = GameManager.gameOver_Manager.GameOverCalculation (p3, sim_Cpu_4_Multiplier, sim_Winner_Multiplier);
										double total = p1 + p2 + p3;

										result [z].w += (float)total;
										if (n >= simulationCounts - 1) {
											//Final Counts
											if (result [z].z > 0) {
												result [z].z /= winCounts;
											}
										}
										break;
									case "CPU_2":
										// Another seat went out first: this seat's remaining
										// cards, passed through GameOverCalculation, are
										// subtracted from w. z is set on rollout 0, summed on
										// middle rollouts and divided by winCounts on the last.
										// With simulationCounts = 3, a loss holding 4 cards at n =
										// 0 gives z = 4, and a loss holding 6 at n = 2 gives (4 +
										// 6) / 2 = 5.
										winCounts++;
										//player1 lose (now CPU turn) 
										double pl = sim_Cpu_2_Deck_List.Count;
										pl = GameManager.gameOver_Manager.GameOverCalculation (pl, sim_Cpu_2_Multiplier, sim_Winner_Multiplier);
										result [z].w -= (float)pl;
										if (n != 0) {
											if (n < simulationCounts - 1) {
												result [z].z += sim_Cpu_2_Deck_List.Count;
											} else {
												result [z].z = (result [z].z + sim_Cpu_2_Deck_List.Count) / winCounts;
											}
										} else {							
											result [z].z = sim_Cpu_2_Deck_List.Count;
										}
										break;
									case "CPU_3":
										winCounts++;
										//player1 lose (now CPU turn) 
										double pl3 = sim_Cpu_3_Deck_List.Count;
										pl3 = GameManager.gameOver_Manager.GameOverCalculation (pl3, sim_Cpu_3_Multiplier, sim_Winner_Multiplier);
										result [z].w -= (float)pl3;
										if (n != 0) {
											if (n < simulationCounts - 1) {
												result [z].z += sim_Cpu_3_Deck_List.Count;
											} else {
												result [z].z = (result [z].z + sim_Cpu_3_Deck_List.Count) / winCounts;
											}
										} else {							
											result [z].z = sim_Cpu_3_Deck_List.Count;
										}
										break;
									case "CPU_4":								
										winCounts++;
										//player1 lose (now CPU turn) 
										double pl4 = sim_Cpu_4_Deck_List.Count;
										pl4 = GameManager.gameOver_Manager.GameOverCalculation (pl4, sim_Cpu_4_Multiplier, sim_Winner_Multiplier);
										result [z].w -= (float)pl4;
										if (n != 0) {
											if (n < simulationCounts - 1) {
												result [z].z += sim_Cpu_4_Deck_List.Count;
											} else {
												result [z].z = (result [z].z + sim_Cpu_4_Deck_List.Count) / winCounts;
											}
										} else {							
											result [z].z = sim_Cpu_4_Deck_List.Count;
										}
										break;
									}
								}
							}
							break;


						// North plays from the Top layout; scoring mirrors the West case with
						// North as the seat that just played.
						case HandOrder.North:
							{
								AISimulation (sim_Cpu_2_Deck_List, "Top");
								if (sim_Cpu_2_Deck_List.Count <= 0) {
									switch (ownOrder) {
									// This seat is North and went out, so the three other seats'
									// remaining cards feed w.
									case "CPU_2":
										result [z].y += 1;
										double p1 = sim_Cpu_1_Deck_List.Count;
										p1 = GameManager.gameOver_Manager.GameOverCalculation (p1, sim_Cpu_1_Multiplier, sim_Winner_Multiplier);
										double p2 = sim_Cpu_3_Deck_List.Count;
										p2 = GameManager.gameOver_Manager.GameOverCalculation (p2, sim_Cpu_3_Multiplier, sim_Winner_Multiplier);
										double p3 = sim_Cpu_4_Deck_List.Count;
										p3 = GameManager.gameOver_Manager.GameOverCalculation (p3, sim_Cpu_4_Multiplier, sim_Winner_Multiplier);
										double total = p1 + p2 + p3;

										result [z].w += (float)total;
										if (n >= simulationCounts - 1) {
											//Final Counts
											if (result [z].z > 0) {
												result [z].z /= winCounts;
											}
										}
										break;
									case "CPU_1":
										winCounts++;
										//player1 lose (now CPU turn) 
										double pl = sim_Cpu_1_Deck_List.Count;
										pl = GameManager.gameOver_Manager.GameOverCalculation (pl, sim_Cpu_1_Multiplier, sim_Winner_Multiplier);
										result [z].w -= (float)pl;
										if (n != 0) {
											if (n < simulationCounts - 1) {
												result [z].z += sim_Cpu_1_Deck_List.Count;
											} else {
												result [z].z = (result [z].z + sim_Cpu_1_Deck_List.Count) / winCounts;
											}
										} else {							
											result [z].z = sim_Cpu_1_Deck_List.Count;
										}
										break;
									case "CPU_3":
										winCounts++;
										//player1 lose (now CPU turn) 
										double pl3 = sim_Cpu_3_Deck_List.Count;
										pl3 = GameManager.gameOver_Manager.GameOverCalculation (pl3, sim_Cpu_3_Multiplier, sim_Winner_Multiplier);
										result [z].w -= (float)pl3;
										if (n != 0) {
											if (n < simulationCounts - 1) {
												result [z].z += sim_Cpu_3_Deck_List.Count;
											} else {
												result [z].z = (result [z].z + sim_Cpu_3_Deck_List.Count) / winCounts;
											}
										} else {							
											result [z].z = sim_Cpu_3_Deck_List.Count;
										}
										break;
									case "CPU_4":									
										winCounts++;
										//player1 lose (now CPU turn) 
										double pl4 = sim_Cpu_4_Deck_List.Count;
										pl4 = GameManager.gameOver_Manager.GameOverCalculation (pl4, sim_Cpu_4_Multiplier, sim_Winner_Multiplier);
										result [z].w -= (float)pl4;
										if (n != 0) {
											if (n < simulationCounts - 1) {
												result [z].z += sim_Cpu_4_Deck_List.Count;
											} else {
												result [z].z = (result [z].z + sim_Cpu_4_Deck_List.Count) / winCounts;
											}
										} else {							
											result [z].z = sim_Cpu_4_Deck_List.Count;
										}
										break;
									}
								}
							}
							break;


						// East plays from the Right layout; scoring mirrors the West case.
						case HandOrder.East:
							{
								AISimulation (sim_Cpu_3_Deck_List, "Right");
								if (sim_Cpu_3_Deck_List.Count <= 0) {
									switch (ownOrder) {
									case "CPU_3":

										result [z].y += 1;

										double p1 = sim_Cpu_1_Deck_List.Count;
										p1 = GameManager.gameOver_Manager.GameOverCalculation (p1, sim_Cpu_1_Multiplier, sim_Winner_Multiplier);

										double p2 = sim_Cpu_2_Deck_List.Count;
										p2 = GameManager.gameOver_Manager.GameOverCalculation (p2, sim_Cpu_2_Multiplier, sim_Winner_Multiplier);

										double p3 = sim_Cpu_4_Deck_List.Count;
										p3 = GameManager.gameOver_Manager.GameOverCalculation (p3, sim_Cpu_4_Multiplier, sim_Winner_Multiplier);
										double total = p1 + p2 + p3;

										result [z].w += (float)total;
										if (n >= simulationCounts - 1) {
											//Final Counts
											if (result [z].z > 0) {
												result [z].z /= winCounts;
											}
										}
										break;
									case "CPU_1":
										winCounts++;
										//player1 lose (now CPU turn) 
										double pl = sim_Cpu_1_Deck_List.Count;
										pl = GameManager.gameOver_Manager.GameOverCalculation (pl, sim_Cpu_1_Multiplier, sim_Winner_Multiplier);
										result [z].w -= (float)pl;
										if (n != 0) {
											if (n < simulationCounts - 1) {
												result [z].z += sim_Cpu_1_Deck_List.Count;
											} else {
												result [z].z = (result [z].z + sim_Cpu_1_Deck_List.Count) / winCounts;
											}
										} else {							
											result [z].z = sim_Cpu_1_Deck_List.Count;
										}
										break;
									case "CPU_2":
										winCounts++;
										//player1 lose (now CPU turn) 
										double pl2 = sim_Cpu_2_Deck_List.Count;
										pl2 = GameManager.gameOver_Manager.GameOverCalculation (pl2, sim_Cpu_2_Multiplier, sim_Winner_Multiplier);
										result [z].w -= (float)pl2;
										if (n != 0) {
											if (n < simulationCounts - 1) {
												result [z].z += sim_Cpu_2_Deck_List.Count;
											} else {
												result [z].z = (result [z].z + sim_Cpu_2_Deck_List.Count) / winCounts;
											}
										} else {							
											result [z].z = sim_Cpu_2_Deck_List.Count;
										}
										break;
									case "CPU_4":									
										winCounts++;
										//player1 lose (now CPU turn) 
										double pl4 = sim_Cpu_4_Deck_List.Count;
										pl4 = GameManager.gameOver_Manager.GameOverCalculation (pl4, sim_Cpu_4_Multiplier, sim_Winner_Multiplier);
										result [z].w -= (float)pl4;
										if (n != 0) {
											if (n < simulationCounts - 1) {
												result [z].z += sim_Cpu_4_Deck_List.Count;
											} else {
												result [z].z = (result [z].z + sim_Cpu_4_Deck_List.Count) / winCounts;
											}
										} else {							
											result [z].z = sim_Cpu_4_Deck_List.Count;
										}
										break;
									}
								}
							}
							break;


						// South plays from the Bottom layout; scoring mirrors the West case.
						case HandOrder.South:
							{
								AISimulation (sim_Cpu_4_Deck_List, "Bottom");
								if (sim_Cpu_4_Deck_List.Count <= 0) {
									switch (ownOrder) {
									case "CPU_4":
										result [z].y += 1;

										double p1 = sim_Cpu_1_Deck_List.Count;
										p1 = GameManager.gameOver_Manager.GameOverCalculation (p1, sim_Cpu_1_Multiplier, sim_Winner_Multiplier);

										double p2 = sim_Cpu_2_Deck_List.Count;
										p2 = GameManager.gameOver_Manager.GameOverCalculation (p2, sim_Cpu_2_Multiplier, sim_Winner_Multiplier);

										double p3 = sim_Cpu_3_Deck_List.Count;
										p3 = GameManager.gameOver_Manager.GameOverCalculation (p3, sim_Cpu_3_Multiplier, sim_Winner_Multiplier);
										double total = p1 + p2 + p3;

										result [z].w += (float)total;
										if (n >= simulationCounts - 1) {
											//Final Counts
											if (result [z].z > 0) {
												result [z].z /= winCounts;
											}
										}
										break;
									case "CPU_1":
										winCounts++;
										//player1 lose (now CPU turn) 
										double pl = sim_Cpu_1_Deck_List.Count;
										pl = GameManager.gameOver_Manager.GameOverCalculation (pl, sim_Cpu_1_Multiplier, sim_Winner_Multiplier);
										result [z].w -= (float)pl;
										if (n != 0) {
											if (n < simulationCounts - 1) {
												result [z].z += sim_Cpu_1_Deck_List.Count;
											} else {
												result [z].z = (result [z].z + sim_Cpu_1_Deck_List.Count) / winCounts;
											}
										} else {							
											result [z].z = sim_Cpu_1_Deck_List.Count;
										}
										break;
									case "CPU_2":
										winCounts++;
										//player1 lose (now CPU turn) 
										double pl2 = sim_Cpu_2_Deck_List.Count;
										pl2 = GameManager.gameOver_Manager.GameOverCalculation (pl2, sim_Cpu_2_Multiplier, sim_Winner_Multiplier);
										result [z].w -= (float)pl2;
										if (n != 0) {
											if (n < simulationCounts - 1) {
												result [z].z += sim_Cpu_2_Deck_List.Count;
											} else {
												result [z].z = (result [z].z + sim_Cpu_2_Deck_List.Count) / winCounts;
											}
										} else {							
											result [z].z = sim_Cpu_2_Deck_List.Count;
										}
										break;
									case "CPU_3":									
										winCounts++;
										//player1 lose (now CPU turn) 
										double pl3 = sim_Cpu_3_Deck_List.Count;
										pl3 = GameManager.gameOver_Manager.GameOverCalculation (pl3, sim_Cpu_3_Multiplier, sim_Winner_Multiplier);
										result [z].w -= (float)pl3;
										if (n != 0) {
											if (n < simulationCounts - 1) {
												result [z].z += sim_Cpu_3_Deck_List.Count;
											} else {
												result [z].z = (result [z].z + sim_Cpu_3_Deck_List.Count) / winCounts;
											}
										} else {							
											result [z].z = sim_Cpu_3_Deck_List.Count;
										}
										break;
									}
								}
							}
							break;
						}
					}
				}
			}
			//Sorting by win-ratio
			List<Vector4> tempResult = new List<Vector4> ();
			// All slots, pass included, are copied and ordered by w, highest first.
			tempResult.AddRange (result);
			tempResult.Sort (delegate(Vector4 a, Vector4 b) {
				return b.w.CompareTo (a.w);
			});

			//If Result value is 0, simultation value
			if (tempResult [0].y <= 0) {
				// When the top-scored slot never won a rollout, the highest w still decides.
				tempResult.Sort (delegate(Vector4 a, Vector4 b) {
					return b.w.CompareTo (a.w);
				});

				// x holds the slot index, so the value taken is a candidate index, or resultCounts
				// for pass.
				randomValue = (int)tempResult [0].x;
			} else {
				// Otherwise the slots tied with the top w are gathered and the first after sorting
				// is taken. List.Sort is not stable, so among equal w the chosen index is not
				// guaranteed to be the lowest.
				List<Vector4> tempResult_2 = new List<Vector4> ();
				tempResult_2.Add (tempResult [0]);
				for (int i = 0; i < tempResult.Count; i++) {
					if (tempResult [0].w == tempResult [i].w) {
						tempResult_2.Add (tempResult [i]);
					}
				}
				tempResult_2.Sort (delegate(Vector4 a, Vector4 b) {
					return b.w.CompareTo (a.w);
				});

				randomValue = (int)tempResult_2 [0].x;
			}
		} else {
			//pass
			randomValue = 0;
		}

		//Check Default 5 Cards
		if (cpu_1_Deck_List.Count > 5 && cpu_2_Deck_List.Count > 5 && cpu_3_Deck_List.Count > 5 && own_Deck_List.Count > 5) {
		} else {
			// randomHands takes the chosen index only once some hand holds five cards or fewer;
			// while all four hold more than five it keeps its previous value. With no candidates,
			// the index is 0.
			randomHands = randomValue;
		}
	}
}
