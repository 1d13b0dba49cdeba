/*
 * Plays one turn for a computer-controlled seat. Each card is a Vector3: x is the value that
 * pairs, triples and runs compare, y must match across a straight flush, and z identifies the card
 * when the chosen cards are looked up in the hand. AISimulation branches on
 * tempCurrentTableHands.x, the kind of play on the table, and collects every legal card set it can
 * find into tempHandList. It then picks one set, partly at random, and sends it through
 * SimHandsCheck and SimResultCheck. The chosen cards are removed from tempList, the hand is
 * re-sorted, and tempOrder moves to the next seat. When no set is found the seat passes, and the
 * table resets to kind 100 once play comes back to the seat that last played.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public partial class GamePlayManager : MonoBehaviour {

	/// <summary>
	/// tempList is the seat's hand and is changed in place: the played cards are removed and the
	/// rest re-sorted. type chooses the seat sort that runs afterwards. The table state is read
	/// from tempCurrentTableHands: x is the kind of play, y the x value to beat, z the y used to
	/// break a tie, and w the top x of a five-card run. Fields written here are
	/// tempCurrentTableHands, tempOrder, tempCurrentOrder, randomHands and currentCPUSelection. A
	/// table kind other than 0 to 7 or 100 matches no branch, and the call then only runs the first
	/// SimHandsCheck.
	/// </summary>
	private void AISimulation (List<Vector3> tempList, string type) {
		// The whole hand goes to SimHandsCheck before any candidate is built, together with
		// whatever currentCPUSelection holds on entry.
		SimHandsCheck (tempList, currentCPUSelection);
		// copyValue is the scratch list. Each step fills it, stores a snapshot in tempHandList
		// with new List<Vector3>(copyValue), then clears it. Because the snapshot is a separate
		// list, clearing the scratch list never empties a stored candidate.
		List<Vector3> copyValue = new List<Vector3> ();
		// tempHandList gathers every candidate set found for this turn, possibly with repeats.
		// Each branch that plays clears it before returning.
		List<List<Vector3>> tempHandList = new List<List<Vector3>> ();

		// Table kind 0. Every set offered in this branch contains a card with x 1 and y 1: each
		// run case tests for that card, and the later steps sit inside the x 1, y 1 test. This
		// branch has no pass arm, so if no set is found nothing after the search changes.
		if (tempCurrentTableHands.x == 0) {
			// Every card is tried as position i. When the hand holds several cards of one x value,
			// the nested searches yield one candidate for each combination of matching cards.
			for (int i = 0; i < tempList.Count; i++) {
				Vector3 tempVector = tempList [i];
				// The switch matches the printed form of the float x. A whole-number float prints
				// without a decimal point, so 1f matches "1" and 12f matches "12".
				switch (tempVector.x.ToString ()) {
				case "1":
					bool Straight_Flush = false;
					// The while body runs once. On the last ii the flag is set and the for loop
					// breaks, and the while test then fails.
					while (!Straight_Flush) {
						// The four nested loops look for cards with x 2, 3, 4 and 5 anywhere in
						// the hand, so finding a run does not depend on the order of tempList.
						for (int ii = 0; ii < tempList.Count; ii++) {
							Vector3 tempII = tempList [ii];
							if (tempII.x == 2) {
								for (int j = 0; j < tempList.Count; j++) {
									Vector3 tempJ = tempList [j];
									if (tempJ.x == 3) {
										for (int k = 0; k < tempList.Count; k++) {
											Vector3 tempK = tempList [k];
											if (tempK.x == 4) {
												for (int l = 0; l < tempList.Count; l++) {
													Vector3 tempL = tempList [l];
													if (tempL.x == 5) {
														//Straight_Flush
														Vector3 tempVectorFlush = tempList [i];
														// Only the starting card's y is tested. The other
														// four cards may have any y, so (1,1), (2,3), (3,2),
														// (4,1), (5,4) is added as a set.
														if (tempVectorFlush.y == 1) {
															copyValue = new List<Vector3> ();
															copyValue.Add (tempList [i]);
															copyValue.Add (tempList [ii]);
															copyValue.Add (tempList [j]);
															copyValue.Add (tempList [k]);
															copyValue.Add (tempList [l]);
															tempHandList.Add (new List<Vector3> (copyValue));
															copyValue.Clear ();
														}
													}
												}
											}
										}
									}
								}
							}
							// This test is the only way out of the while loop. tempList holds at
							// least card i here, so the last index is always reached and the loop
							// ends.
							if (ii >= tempList.Count - 1 && !Straight_Flush) {
								Straight_Flush = true;
								break;
							}
						}
					}
					break;
				// A start of 12 wraps around: the run is 12, 13, 1, 2, 3, and the loops search for
				// 13, 1, 2 and 3.
				case "12":
					bool Straight_Flush_2 = false;
					while (!Straight_Flush_2) {
						for (int ii = 0; ii < tempList.Count; ii++) {
							Vector3 tempII = tempList [ii];
							if (tempII.x == 13) {
								for (int j = 0; j < tempList.Count; j++) {
									Vector3 tempJ = tempList [j];
									if (tempJ.x == 1) {
										for (int k = 0; k < tempList.Count; k++) {
											Vector3 tempK = tempList [k];
											if (tempK.x == 2) {
												for (int l = 0; l < tempList.Count; l++) {
													Vector3 tempL = tempList [l];
													if (tempL.x == 3) {
														//Straight_Flush
														Vector3 tempJKLY = tempList [j];
														// Card j was picked because its x is 1, so this test
														// always passes. The y test that follows is what
														// requires the set to hold the (1,1) card.
														if (tempJKLY.x == 1) {
															Vector3 tempVectorFlush = tempList [j];
															if (tempVectorFlush.y == 1) {
																copyValue = new List<Vector3> ();
																// Card i (x 12) is stored first, followed by the 13,
																// 1, 2 and 3. The chosen set is re-sorted before
																// play, so this order only matters while sets are
																// compared.
																copyValue.Add (tempList [i]);
																copyValue.Add (tempList [ii]);
																copyValue.Add (tempList [j]);
																copyValue.Add (tempList [k]);
																copyValue.Add (tempList [l]);
																tempHandList.Add (new List<Vector3> (copyValue));
																copyValue.Clear ();
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (ii >= tempList.Count - 1 && !Straight_Flush_2) {
								Straight_Flush_2 = true;
								break;
							}
						}
					}
					break;
				// A start of 13 wraps to 13, 1, 2, 3, 4. Card i supplies the 13 itself, so the
				// loops only search for 1 to 4, and card i is stored last.
				case "13":
					bool Straight_Flush_3 = false;
					while (!Straight_Flush_3) {
						for (int j = 0; j < tempList.Count; j++) {
							Vector3 tempJ = tempList [j];
							if (tempJ.x == 1) {
								for (int k = 0; k < tempList.Count; k++) {
									Vector3 tempK = tempList [k];
									if (tempK.x == 2) {
										for (int l = 0; l < tempList.Count; l++) {
											Vector3 tempL = tempList [l];
											if (tempL.x == 3) {
												for (int m = 0; m < tempList.Count; m++) {
													Vector3 tempM = tempList [m];
													if (tempM.x == 4) {
														//Straight_Flush
														Vector3 tempVectorStart = tempList [j];
														// As in the 12 case, card j already has x 1, and
														// only its y of 1 is really being checked.
														if (tempVectorStart.x == 1) {
															Vector3 tempVectorFlush = tempList [j];
															if (tempVectorFlush.y == 1) {
																copyValue = new List<Vector3> ();
																copyValue.Add (tempList [j]);
																copyValue.Add (tempList [k]);
																copyValue.Add (tempList [l]);
																copyValue.Add (tempList [m]);
																copyValue.Add (tempList [i]);
																tempHandList.Add (new List<Vector3> (copyValue));
																copyValue.Clear ();
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (j >= tempList.Count - 1 && !Straight_Flush_3) {
								Straight_Flush_3 = true;
								break;
							}
						}
					}
					break;
				}
				// After the run search, every remaining set in kind 0 is built around card i, and
				// only when it is the (1,1) card.
				Vector3 tempVector1 = tempList [i];
				if (tempVector1.x == 1) {
					Vector3 tempVector2 = tempList [i];
					if (tempVector2.y == 1) {
						// The (1,1) card on its own is always a candidate. So whenever the hand
						// holds that card, this branch finds at least one set and plays.
						copyValue = new List<Vector3> ();
						copyValue.Add (tempList [i]);
						tempHandList.Add (new List<Vector3> (copyValue));
						copyValue.Clear ();
						// Pair tests only compare neighbours in the list, so they depend on cards
						// of equal x sitting next to each other in tempList. The last index has no
						// right neighbour and is skipped here.
						if (i != tempList.Count - 1) {
							Vector3 tempVectorHasPair_1 = tempList [i];
							float tempFloat_1 = tempVectorHasPair_1.x;
							Vector3 tempVectorHasPair_2 = tempList [i + 1];
							// HasPair is given only the two x values, so y takes no part in
							// forming the pair.
							if (HasPair (tempFloat_1, tempVectorHasPair_2.x)) {
								copyValue = new List<Vector3> ();
								copyValue.Add (tempList [i]);
								copyValue.Add (tempList [i + 1]);
								tempHandList.Add (new List<Vector3> (copyValue));
								copyValue.Clear ();
								// A pair that holds the (1,1) card can join any three neighbouring
								// cards of one other x to make a five-card set. ii stays below
								// Count-2 so that ii+2 is in range. Example: with 8 cards and a
								// triple at places 4, 5 and 6, ii 4 adds cards 5 and 6, then the
								// pair, then card 4.
								for (int ii = 0; ii < tempList.Count; ii++) {
									if (ii < tempList.Count - 2) {
										Vector3 tempVectorHasHighPair_1 = tempList [ii];
										if (tempVectorHasHighPair_1.x != 1) {
											Vector3 tempVectorHasHighPair_2 = tempList [ii];
											float tempFloat_2 = tempVectorHasHighPair_2.x;
											Vector3 tempVectorHasHighPair_3 = tempList [ii + 1];
											float tempFloat_3 = tempVectorHasHighPair_3.x;
											Vector3 tempVectorHasHighPair_4 = tempList [ii + 2];
											// The first card of the triple must not have x 1. That
											// keeps the pair's own x out of the triple, because
											// the pair holds the (1,1) card.
											if (HasThreeOfAKind (tempFloat_2, tempFloat_3, tempVectorHasHighPair_4.x)) {
												copyValue = new List<Vector3> ();
												copyValue.Add (tempList [ii + 1]);
												copyValue.Add (tempList [ii + 2]);
												copyValue.Add (tempList [i]);
												copyValue.Add (tempList [i + 1]);
												copyValue.Add (tempList [ii]);
												tempHandList.Add (new List<Vector3> (copyValue));
												copyValue.Clear ();
											}
										}
									}
								}
							}
							// The left-hand pair search is also inside the i != last test. A (1,1)
							// card in the last place therefore gets no pair from either side.
							if (i > 0) {
								Vector3 tempVectorHasPair_3 = tempList [i - 1];
								float tempFloat_4 = tempVectorHasPair_3.x;
								Vector3 tempVectorHasPair_4 = tempList [i];
								// The left pair is tried even when a right pair was already found.
								// With three cards of x 1 around it, both pairs become candidates.
								if (HasPair (tempFloat_4, tempVectorHasPair_4.x)) {
									copyValue = new List<Vector3> ();
									copyValue.Add (tempList [i - 1]);
									copyValue.Add (tempList [i]);
									tempHandList.Add (new List<Vector3> (copyValue));
									copyValue.Clear ();
									for (int ii = 0; ii < tempList.Count; ii++) {
										if (ii < tempList.Count - 2) {
											Vector3 tempVectorHasHighPair_1 = tempList [ii];
											if (tempVectorHasHighPair_1.x != 1) {
												Vector3 tempVectorHasHighPair_2 = tempList [ii];
												float tempFloat_2 = tempVectorHasHighPair_2.x;
												Vector3 tempVectorHasHighPair_3 = tempList [ii + 1];
												float tempFloat_3 = tempVectorHasHighPair_3.x;
												Vector3 tempVectorHasHighPair_4 = tempList [ii + 2];
												if (HasThreeOfAKind (tempFloat_2, tempFloat_3, tempVectorHasHighPair_4.x)) {
													copyValue = new List<Vector3> ();
													copyValue.Add (tempList [ii + 1]);
													copyValue.Add (tempList [ii + 2]);
													copyValue.Add (tempList [i - 1]);
													copyValue.Add (tempList [i]);
													copyValue.Add (tempList [ii]);
													tempHandList.Add (new List<Vector3> (copyValue));
													copyValue.Clear ();
												}
											}
										}
									}
								}
							}
						}
						// Triple windows around i: i 0 uses places 0 to 2, i 1 also uses 0 to 2,
						// and i 2 or more uses i-2 to i. The whole block needs i < Count-2, so a
						// (1,1) card in either of the last two places forms no triple here.
						if (i < tempList.Count - 2) {
							if (i == 0) {
								Vector3 tempVectorHasPair_2 = tempList [i];
								float tempFloat_5 = tempVectorHasPair_2.x;
								Vector3 tempVectorHasPair_3 = tempList [i + 1];
								float tempFloat_6 = tempVectorHasPair_3.x;
								Vector3 tempVectorHasPair_4 = tempList [i + 2];
								if (HasThreeOfAKind (tempFloat_5, tempFloat_6, tempVectorHasPair_4.x)) {
									// copyValue is cleared after every snapshot taken above, so it
									// starts empty here even though no new list is made.
									copyValue.Add (tempList [i]);
									copyValue.Add (tempList [i + 1]);
									copyValue.Add (tempList [i + 2]);
									tempHandList.Add (new List<Vector3> (copyValue));
									copyValue.Clear ();
									// Any neighbouring pair whose first card does not have x 1
									// completes a five-card set with the triple of x 1. ii stops
									// one place short of the end so that ii+1 exists.
									for (int ii = 0; ii < tempList.Count; ii++) {
										if (ii != tempList.Count - 1) {
											Vector3 tempVectorHasPair_5 = tempList [ii];
											if (tempVectorHasPair_5.x != 1) {
												Vector3 tempVectorHasPair_6 = tempList [ii];
												float tempFloat_7 = tempVectorHasPair_6.x;
												Vector3 tempVectorHasPair_7 = tempList [ii + 1];
												if (HasPair (tempFloat_7, tempVectorHasPair_7.x)) {
													copyValue = new List<Vector3> ();
													copyValue.Add (tempList [ii]);
													copyValue.Add (tempList [ii + 1]);
													copyValue.Add (tempList [i]);
													copyValue.Add (tempList [i + 1]);
													copyValue.Add (tempList [i + 2]);
													tempHandList.Add (new List<Vector3> (copyValue));
													copyValue.Clear ();
												}
											}
										}
									}
								}
							} else if (i == 1) {
								Vector3 tempVectorHasPair_2 = tempList [i - 1];
								float tempFloat_5 = tempVectorHasPair_2.x;
								Vector3 tempVectorHasPair_3 = tempList [i];
								float tempFloat_6 = tempVectorHasPair_3.x;
								Vector3 tempVectorHasPair_4 = tempList [i + 1];
								if (HasThreeOfAKind (tempFloat_5, tempFloat_6, tempVectorHasPair_4.x)) {
									// Same as the i 0 case. The triple is read from i-1 to i+1,
									// which again covers places 0 to 2.
									copyValue.Add (tempList [i - 1]);
									copyValue.Add (tempList [i]);
									copyValue.Add (tempList [i + 1]);
									tempHandList.Add (new List<Vector3> (copyValue));
									copyValue.Clear ();
									for (int ii = 0; ii < tempList.Count; ii++) {
										if (ii != tempList.Count - 1) {
											Vector3 tempVectorHasPair_5 = tempList [ii];
											if (tempVectorHasPair_5.x != 1) {
												Vector3 tempVectorHasPair_6 = tempList [ii];
												float tempFloat_7 = tempVectorHasPair_6.x;
												Vector3 tempVectorHasPair_7 = tempList [ii + 1];
												if (HasPair (tempFloat_7, tempVectorHasPair_7.x)) {
													copyValue = new List<Vector3> ();
													copyValue.Add (tempList [ii]);
													copyValue.Add (tempList [ii + 1]);
													copyValue.Add (tempList [i - 1]);
													copyValue.Add (tempList [i]);
													copyValue.Add (tempList [i + 1]);
													tempHandList.Add (new List<Vector3> (copyValue));
													copyValue.Clear ();
												}
											}
										}
									}
								}
							} else if (i >= 2) {
								// For i 2 or more, the triple must end at i. A triple that starts
								// at i is not tested at this position.
								Vector3 tempVectorHasPair_3 = tempList [i - 2];
								float tempFloat_6 = tempVectorHasPair_3.x;
								Vector3 tempVectorHasPair_4 = tempList [i - 1];
								float tempFloat_7 = tempVectorHasPair_4.x;
								Vector3 tempVectorHasPair_5 = tempList [i];
								if (HasThreeOfAKind (tempFloat_6, tempFloat_7, tempVectorHasPair_5.x)) {
									copyValue.Add (tempList [i - 2]);
									copyValue.Add (tempList [i - 1]);
									copyValue.Add (tempList [i]);
									tempHandList.Add (new List<Vector3> (copyValue));
									copyValue.Clear ();
									for (int ii = 0; ii < tempList.Count; ii++) {
										if (ii != tempList.Count - 1) {
											Vector3 tempVectorHasPair_6 = tempList [ii];
											if (tempVectorHasPair_6.x != 1) {
												Vector3 tempVectorHasPair_7 = tempList [ii];
												float tempFloat_8 = tempVectorHasPair_7.x;
												Vector3 tempVectorHasPair_8 = tempList [ii + 1];
												if (HasPair (tempFloat_8, tempVectorHasPair_8.x)) {
													copyValue = new List<Vector3> ();
													copyValue.Add (tempList [ii]);
													copyValue.Add (tempList [ii + 1]);
													copyValue.Add (tempList [i - 2]);
													copyValue.Add (tempList [i - 1]);
													copyValue.Add (tempList [i]);
													tempHandList.Add (new List<Vector3> (copyValue));
													copyValue.Clear ();
												}
											}
										}
									}
								}
							}
						}
						// Four-of-a-kind windows for i 0 to 3. Each of the four arms reads places
						// 0 to 3, so a four of a kind counts here only when it fills the first
						// four places. i must also be below Count-3.
						if (i < tempList.Count - 3) {
							if (i == 0) {
								Vector3 tempVectorHasPair_2 = tempList [i];
								float tempFloat_7 = tempVectorHasPair_2.x;
								Vector3 tempVectorHasPair_3 = tempList [i + 1];
								float tempFloat_8 = tempVectorHasPair_3.x;
								Vector3 tempVectorHasPair_4 = tempList [i + 2];
								float tempFloat_9 = tempVectorHasPair_4.x;
								Vector3 tempVectorHasPair_5 = tempList [i + 3];
								if (HasFourOfAKind (tempFloat_7, tempFloat_8, tempFloat_9, tempVectorHasPair_5.x)) {
									// Each card whose x differs from the quad becomes a kicker and
									// gives its own candidate. In a 13-card hand holding a quad,
									// that makes 9 candidates.
									for (int ii = 0; ii < tempList.Count; ii++) {
										Vector3 tempVectorHasPair_6 = tempList [ii];
										float tempFloat_10 = tempVectorHasPair_6.x;
										Vector3 tempVectorHasPair_7 = tempList [i];
										// The kicker test compares only x, so the four quad cards,
										// which share card i's x, are never chosen as their own
										// kicker.
										if (tempFloat_10 != tempVectorHasPair_7.x) {
											copyValue = new List<Vector3> ();
											copyValue.Add (tempList [i]);
											copyValue.Add (tempList [i + 1]);
											copyValue.Add (tempList [i + 2]);
											copyValue.Add (tempList [i + 3]);
											copyValue.Add (tempList [ii]);
											tempHandList.Add (new List<Vector3> (copyValue));
											copyValue.Clear ();
										}
									}
								}
							} else if (i == 1) {
								Vector3 tempVectorHasPair_2 = tempList [i - 1];
								float tempFloat_7 = tempVectorHasPair_2.x;
								Vector3 tempVectorHasPair_3 = tempList [i];
								float tempFloat_8 = tempVectorHasPair_3.x;
								Vector3 tempVectorHasPair_4 = tempList [i + 1];
								float tempFloat_9 = tempVectorHasPair_4.x;
								Vector3 tempVectorHasPair_5 = tempList [i + 2];
								if (HasFourOfAKind (tempFloat_7, tempFloat_8, tempFloat_9, tempVectorHasPair_5.x)) {
									for (int ii = 0; ii < tempList.Count; ii++) {
										Vector3 tempVectorHasPair_6 = tempList [ii];
										float tempFloat_10 = tempVectorHasPair_6.x;
										Vector3 tempVectorHasPair_7 = tempList [i];
										if (tempFloat_10 != tempVectorHasPair_7.x) {
											copyValue = new List<Vector3> ();
											copyValue.Add (tempList [i - 1]);
											copyValue.Add (tempList [i]);
											copyValue.Add (tempList [i + 1]);
											copyValue.Add (tempList [i + 2]);
											copyValue.Add (tempList [ii]);
											tempHandList.Add (new List<Vector3> (copyValue));
											copyValue.Clear ();
										}
									}
								}
							} else if (i == 2) {
								Vector3 tempVectorHasPair_2 = tempList [i - 2];
								float tempFloat_7 = tempVectorHasPair_2.x;
								Vector3 tempVectorHasPair_3 = tempList [i - 1];
								float tempFloat_8 = tempVectorHasPair_3.x;
								Vector3 tempVectorHasPair_4 = tempList [i];
								float tempFloat_9 = tempVectorHasPair_4.x;
								Vector3 tempVectorHasPair_5 = tempList [i + 1];
								if (HasFourOfAKind (tempFloat_7, tempFloat_8, tempFloat_9, tempVectorHasPair_5.x)) {
									for (int ii = 0; ii < tempList.Count; ii++) {
										Vector3 tempVectorHasPair_6 = tempList [ii];
										float tempFloat_10 = tempVectorHasPair_6.x;
										Vector3 tempVectorHasPair_7 = tempList [i];
										if (tempFloat_10 != tempVectorHasPair_7.x) {
											copyValue = new List<Vector3> ();
											copyValue.Add (tempList [i - 2]);
											copyValue.Add (tempList [i - 1]);
											copyValue.Add (tempList [i]);
											copyValue.Add (tempList [i + 1]);
											copyValue.Add (tempList [ii]);
											tempHandList.Add (new List<Vector3> (copyValue));
											copyValue.Clear ();
										}
									}
								}
							}
							// This test is a separate if rather than part of the else-if chain
							// above. It still reads the same places 0 to 3.
							if (i == 3) {
								Vector3 tempVectorHasPair_3 = tempList [i - 3];
								float tempFloat_10 = tempVectorHasPair_3.x;
								Vector3 tempVectorHasPair_4 = tempList [i - 2];
								float tempFloat_11 = tempVectorHasPair_4.x;
								Vector3 tempVectorHasPair_5 = tempList [i - 1];
								float tempFloat_12 = tempVectorHasPair_5.x;
								Vector3 tempVectorHasPair_6 = tempList [i];
								if (HasFourOfAKind (tempFloat_10, tempFloat_11, tempFloat_12, tempVectorHasPair_6.x)) {
									for (int ii = 0; ii < tempList.Count; ii++) {
										Vector3 tempVectorHasPair_7 = tempList [ii];
										float tempFloat_13 = tempVectorHasPair_7.x;
										Vector3 tempVectorHasPair_8 = tempList [i];
										if (tempFloat_13 != tempVectorHasPair_8.x) {
											copyValue = new List<Vector3> ();
											copyValue.Add (tempList [i - 3]);
											copyValue.Add (tempList [i - 2]);
											copyValue.Add (tempList [i - 1]);
											copyValue.Add (tempList [i]);
											copyValue.Add (tempList [ii]);
											tempHandList.Add (new List<Vector3> (copyValue));
											copyValue.Clear ();
										}
									}
								}
							}
						}
					}
				}
			}

			// tempFloat will hold the z of each played card and tempFloatVector3 a copy of each,
			// for the two removal passes below.
			List<float> tempFloat = new List<float> ();
			List<Vector3> tempFloatVector3 = new List<Vector3> ();
			// With no candidate, kind 0 skips every step below, including the seat advance.
			if (tempHandList.Count > 0) {
				// Random.Range with int arguments never returns the upper bound, so randomHands is
				// a valid index from 0 to Count-1. Kind 0 picks evenly among its candidates; the
				// later branches bias the pick.
				randomHands = UnityEngine.Random.Range (0, tempHandList.Count);
				for (int i = 0; i < tempHandList.Count; i++) {
					// A set of 13 or more cards overrides the random pick. If several such sets
					// exist, the last one in the list wins.
					if (tempHandList [i].Count >= 13) {
						randomHands = i;
					}
				}
				// The comparison is reversed (y against x), so the chosen set ends up in the
				// opposite of CompareTo order.
				tempHandList [randomHands].Sort (delegate(Vector3 x, Vector3 y) {
					return y.CompareTo (x);
				});
				// currentCPUSelection is rebuilt by matching z against the hand, so it holds the
				// hand's own card values. If several hand cards shared one z, each of them would
				// be added.
				currentCPUSelection.Clear ();
				for (int i = 0; i < tempHandList[randomHands].Count; i++) {
					for (int j = 0; j < tempList.Count; j++) {
						if (tempHandList [randomHands] [i].z == tempList [j].z) {
							currentCPUSelection.Add (tempList [j]);
						}
					}
				}
				// The selection is checked on its own. currentHands is then copied into
				// tempCurrentTableHands, and that becomes the state the next seat's branch
				// compares against.
				SimHandsCheck (currentCPUSelection, currentCPUSelection);
				tempCurrentTableHands = currentHands;
				// SimResultCheck receives the selection, the hand before removal, the seat that is
				// playing, and the new table state. It runs before the played cards leave
				// tempList.
				SimResultCheck (currentCPUSelection, tempList, tempOrder, tempCurrentTableHands);
				// The z values and copies are collected first, so tempList is not changed while it
				// is being matched against the chosen set.
				for (int i = 0; i < tempHandList[randomHands].Count; i++) {
					for (int k = 0; k < tempList.Count; k++) {
						if (tempList [k].z == tempHandList [randomHands] [i].z) {
							tempFloat.Add (tempList [k].z);
							tempFloatVector3.Add (new Vector3 (tempList [k].x, tempList [k].y, tempList [k].z));
						}
					}
				}
				// After a removal, the next card moves into place m and is not tested again in
				// this pass. The value pass that follows removes any chosen card still left in the
				// hand.
				foreach (float floatz in tempFloat) {
					for (int m = 0; m < tempList.Count; m++) {
						if (tempList [m].z == floatz) {
							tempList.Remove (tempList [m]);
						}
					}
				}
				// Contains and Remove use exact equality, and each Remove drops the first matching
				// card only.
				foreach (Vector3 rem in tempFloatVector3) {
					if (tempList.Contains (rem) == true) {
						tempList.Remove (rem);
					}
				}
				// The chosen set, the candidate list and the selection are all emptied, so nothing
				// carries over into the next call.
				tempHandList [randomHands].Clear ();
				tempHandList.Clear ();
				currentCPUSelection.Clear ();

				// The remaining hand is re-sorted before the seat sort runs.
				tempList.Sort (delegate(Vector3 x, Vector3 y) {
					return y.CompareTo (x);
				});
				// type picks the sort: "Top" runs the CPU 2 sort, "Left" CPU 1, "Right" CPU 3 and
				// "Bottom" CPU 4. Any other string skips the sort.
				switch (type) {
				case "Top":
					Sort_Sim_CPU_2_Cards ();
					break;
				case "Left":
					Sort_Sim_CPU_1_Cards ();
					break;
				case "Right":
					Sort_Sim_CPU_3_Cards ();
					break;
				case "Bottom":
					Sort_Sim_CPU_4_Cards ();
					break;
				}
				// The remaining hand is checked again, this time with the selection that was just
				// cleared.
				SimHandsCheck (tempList, currentCPUSelection);
				// Seats move West to South to East to North and back to West. tempCurrentOrder
				// keeps the seat that just played, which the pass arms use to tell when a round of
				// passes is complete.
				switch (tempOrder) {
				case HandOrder.West:
					tempCurrentOrder = HandOrder.West;
					tempOrder = HandOrder.South;
					break;
				case HandOrder.North:
					tempCurrentOrder = HandOrder.North;
					tempOrder = HandOrder.West;
					break;
				case HandOrder.East:
					tempCurrentOrder = HandOrder.East;
					tempOrder = HandOrder.North;
					break;
				case HandOrder.South:
					tempCurrentOrder = HandOrder.South;
					tempOrder = HandOrder.East;
					break;
				}
			}
		} else if (tempCurrentTableHands.x == 1) {
			// Each card is first let in if it beats the table. It can then be taken out again by
			// the run, pair, triple and hold tests that follow, before its set is stored.
			for (int ii = 0; ii < tempList.Count; ii++) {
				// A card beats the table when its x is above tempCurrentTableHands.y, or equal to
				// it with a larger y than tempCurrentTableHands.z. Example: with the table at (1,
				// 7, 2), the card (7, 3) qualifies, (7, 1) does not, and (8, 0) does.
				if (tempList [ii].x >= tempCurrentTableHands.y) {//CAN NOT SEND ALTERNATIVE NUMBER< E.G. tempList [ii].x > tempCurrentTableHands.y + 1
					Vector3 npVector = tempList [ii];
					Vector3 npVectorS = tempList [ii];
					if (npVectorS.x > tempCurrentTableHands.y) {
						// copyValue holds only this card: it is emptied at the end of each pass of
						// the loop.
						copyValue.Add (tempList [ii]);
					} else if (npVectorS.x == tempCurrentTableHands.y) {
						// An equal x with an equal y does not qualify, so a copy of the table card
						// is never offered.
						if (npVector.y > tempCurrentTableHands.z) {
							copyValue.Add (tempList [ii]);
						}
					}

					// A card is taken out if it can start a run x to x+4 made from cards anywhere
					// in the hand. Only runs that start at this card are searched; a card in the
					// middle of a run is not taken out by this step.
					switch (tempList [ii].x.ToString ()) {
					// default covers every x that is not listed, including 1 to 8. The starts 9,
					// 10 and 11 search no run, so those cards are not taken out here.
					default:
						bool Straight_Flush = false;
						while (!Straight_Flush) {
							for (int j = 0; j < tempList.Count; j++) {
								Vector3 settempList1 = tempList [j];
								float add2 = tempList[ii].x;
								if (settempList1.x == add2 + 1) {
									for (int k = 0; k < tempList.Count; k++) {
										Vector3 settempList2 = tempList [k];
										float and2 = tempList[ii].x;
										if (settempList2.x == and2 + 2) {
											for (int l = 0; l < tempList.Count; l++) {
												Vector3 settempList3 = tempList [l];
												float add23 = tempList[ii].x;
												if (settempList3.x == add23 + 3) {
													for (int m = 0; m < tempList.Count; m++) {
														Vector3 settempList4 = tempList [m];
														float add234 = tempList[ii].x;
														if (settempList4.x == add234 + 4) {
															// Only card ii can be in copyValue, and j, k, l and
															// m all have other x values. Of these five removals,
															// only the one for ii can take effect.
															if (copyValue.Count > 0) {
																if (copyValue.Contains (tempList [ii]) == true) {
																	copyValue.Remove (tempList [ii]);
																}
																if (copyValue.Contains (tempList [j]) == true) {
																	copyValue.Remove (tempList [j]);
																}
																if (copyValue.Contains (tempList [k]) == true) {
																	copyValue.Remove (tempList [k]);
																}
																if (copyValue.Contains (tempList [l]) == true) {
																	copyValue.Remove (tempList [l]);
																}
																if (copyValue.Contains (tempList [m]) == true) {
																	copyValue.Remove (tempList [m]);
																}
															}
														}
													}
												}
											}
										}
									}
								}
								if (j >= tempList.Count - 1 && !Straight_Flush) {
									Straight_Flush = true;
									break;
								}
							}
						}
						break;
					case "9":
						break;
					case "10":
						break;
					case "11":
						break;
					// A 12 is taken out when the hand also holds a 13, 1, 2 and 3, the wrap run
					// that starts at 12.
					case "12":
						bool Straight_Flush_2 = false;
						while (!Straight_Flush_2) {
							for (int j = 0; j < tempList.Count; j++) {
								if (tempList [j].x == 13) {
									for (int k = 0; k < tempList.Count; k++) {
										if (tempList [k].x == 1) {
											for (int l = 0; l < tempList.Count; l++) {
												if (tempList [l].x == 2) {
													for (int m = 0; m < tempList.Count; m++) {
														if (tempList [m].x == 3) {
															if (copyValue.Count > 0) {
																if (copyValue.Contains (tempList [ii]) == true) {
																	copyValue.Remove (tempList [ii]);
																}
																if (copyValue.Contains (tempList [j]) == true) {
																	copyValue.Remove (tempList [j]);
																}
																if (copyValue.Contains (tempList [k]) == true) {
																	copyValue.Remove (tempList [k]);
																}
																if (copyValue.Contains (tempList [l]) == true) {
																	copyValue.Remove (tempList [l]);
																}
																if (copyValue.Contains (tempList [m]) == true) {
																	copyValue.Remove (tempList [m]);
																}
															}
														}
													}
												}
											}
										}
									}
								}
								if (j >= tempList.Count - 1 && !Straight_Flush_2) {
									Straight_Flush_2 = true;
									break;
								}
							}
						}
						break;
					// A 13 is taken out when the hand also holds a 1, 2, 3 and 4, the wrap run
					// that starts at 13.
					case "13":
						bool Straight_Flush_3 = false;
						while (!Straight_Flush_3) {
							for (int j = 0; j < tempList.Count; j++) {
								if (tempList [j].x == 1) {
									for (int k = 0; k < tempList.Count; k++) {
										if (tempList [k].x == 2) {
											for (int l = 0; l < tempList.Count; l++) {
												if (tempList [l].x == 3) {
													for (int m = 0; m < tempList.Count; m++) {
														if (tempList [m].x == 4) {
															if (copyValue.Count > 0) {
																if (copyValue.Contains (tempList [ii]) == true) {
																	copyValue.Remove (tempList [ii]);
																}
																if (copyValue.Contains (tempList [j]) == true) {
																	copyValue.Remove (tempList [j]);
																}
																if (copyValue.Contains (tempList [k]) == true) {
																	copyValue.Remove (tempList [k]);
																}
																if (copyValue.Contains (tempList [l]) == true) {
																	copyValue.Remove (tempList [l]);
																}
																if (copyValue.Contains (tempList [m]) == true) {
																	copyValue.Remove (tempList [m]);
																}
															}
														}
													}
												}
											}
										}
									}
								}
								if (j >= tempList.Count - 1 && !Straight_Flush_3) {
									Straight_Flush_3 = true;
									break;
								}
							}
						}
						break;
					}

					// A card with a neighbour of equal x on either side is taken out, so a pair is
					// not broken up to play a single. This depends on equal x values sitting next
					// to each other.
					if (ii != tempList.Count - 1) {
						Vector3 havepVector1 = tempList [ii];
						float havepVector4 = havepVector1.x;
						Vector3 havepVector2 = tempList [ii + 1];
						if (HasPair (havepVector4, havepVector2.x)) {
							if (copyValue.Count > 0) {
								if (copyValue.Contains (tempList [ii]) == true) {
									copyValue.Remove (tempList [ii]);
								}
							}
						}

						// The left-neighbour test also sits inside the ii != last test, so the
						// last card is not taken out for a pair here.
						if (ii > 0) {
							Vector3 havepVector3 = tempList [ii - 1];
							float havepVector5 = havepVector3.x;
							Vector3 havepVector4V = tempList [ii];
							if (HasPair (havepVector5, havepVector4V.x)) {
								if (copyValue.Count > 0) {
									if (copyValue.Contains (tempList [ii]) == true) {
										copyValue.Remove (tempList [ii]);
									}
								}
							}
						}
					}
					// Triples are kept whole the same way, using three windows around ii. The
					// block needs ii < Count-2, so the last two cards are not tested.
					if (ii < tempList.Count - 2) {
						if (ii == 0) {
							Vector3 havepVector3 = tempList [ii];
							float havepVector5 = havepVector3.x;
							Vector3 havepVector4V1 = tempList [ii + 1];
							float havepVector4V = havepVector4V1.x;
							Vector3 havepVector4V2 = tempList [ii + 2];
							if (HasThreeOfAKind (havepVector5, havepVector4V, havepVector4V2.x)) {
								if (copyValue.Count > 0) {
									if (copyValue.Contains (tempList [ii]) == true) {
										copyValue.Remove (tempList [ii]);
									}
								}
							}
						}
						// The ii > 0 window is ii-1 to ii+1. It also runs for ii 1, so a triple at
						// places 0 to 2 is caught from both ii 0 and ii 1.
						if (ii > 0) {
							Vector3 havepVector3 = tempList [ii - 1];
							float havepVector5 = havepVector3.x;
							Vector3 havepVector4V1 = tempList [ii];
							float havepVector4V = havepVector4V1.x;
							Vector3 havepVector4V2 = tempList [ii + 1];
							if (HasThreeOfAKind (havepVector5, havepVector4V, havepVector4V2.x)) {
								if (copyValue.Count > 0) {
									if (copyValue.Contains (tempList [ii]) == true) {
										copyValue.Remove (tempList [ii]);
									}
								}
							}
						}
						// The ii > 1 window is ii-2 to ii, the only one that finds a triple ending
						// at ii.
						if (ii > 1) {
							Vector3 havepVector3 = tempList [ii - 2];
							float havepVector5 = havepVector3.x;
							Vector3 havepVector4V1 = tempList [ii - 1];
							float havepVector4V = havepVector4V1.x;
							Vector3 havepVector4V2 = tempList [ii];
							if (HasThreeOfAKind (havepVector5, havepVector4V, havepVector4V2.x)) {
								if (copyValue.Count > 0) {
									if (copyValue.Contains (tempList [ii]) == true) {
										copyValue.Remove (tempList [ii]);
									}
								}
							}
						}
					}
					// A 13 that is still a candidate is held back with chance hold_Big2_Chance in
					// 100, as long as every sim deck has more than 2 cards. Random.Range(0, 100)
					// returns 0 to 99, so a value of 30 would hold it back 30 times in 100. Once
					// any deck has 2 or fewer cards, the 13 is always offered.
					if (tempList [ii].x >= 13) {
						if (tempHandList.Count >= 0 && sim_Cpu_1_Deck_List.Count > 2 && sim_Cpu_2_Deck_List.Count > 2 && sim_Cpu_3_Deck_List.Count > 2 && sim_Cpu_4_Deck_List.Count > 2 && copyValue.Count > 0) {
							if (UnityEngine.Random.Range (0, 100) < hold_Big2_Chance) {
								if (copyValue.Contains (tempList [ii]) == true) {
									copyValue.Remove (tempList [ii]);
								}
							}
						}
					} else if (tempList [ii].x == 12) {
						if (tempHandList.Count >= 0 && sim_Cpu_1_Deck_List.Count > 2 && sim_Cpu_2_Deck_List.Count > 2 && sim_Cpu_3_Deck_List.Count > 2 && sim_Cpu_4_Deck_List.Count > 2 && copyValue.Count > 0) {
							if (UnityEngine.Random.Range (0, 100) < 50) {
								if (copyValue.Contains (tempList [ii]) == true) {
									copyValue.Remove (tempList [ii]);
								}
							}
						}
					}
					// Only non-empty sets are added, and a set of 13 or more is forced as the
					// choice below.
					if (copyValue.Count > 0) {
						tempHandList.Add (new List<Vector3> (copyValue));
					}
				}
				copyValue.Clear ();
			}
			// From here, play matches the kind 0 branch except for how the candidate is picked.
			List<float> tempFloat = new List<float> ();
			List<Vector3> tempFloatVector3 = new List<Vector3> ();
			if (tempHandList.Count > 0) {
				// The pick starts at 0 and is then set from the first card of each candidate.
				randomHands = 0;
				// Every candidate here is a single card, so sorting the first cards ranks the
				// whole candidates.
				List<Vector3> tempListForSorting = new List<Vector3> ();
				for (int i = 0; i < tempHandList.Count; i++) {
					tempListForSorting.Add (tempHandList [i] [0]);
				}
				tempListForSorting.Sort (delegate(Vector3 x, Vector3 y) {
					return y.CompareTo (x);
				});
				// On draws 0 to 49 (half the time) the candidate whose first card sorts highest is
				// played; on 50 to 99 one is picked evenly. The two arms cover every value.
				int powerRandom = UnityEngine.Random.Range(0,100);
				if(powerRandom < 50){
					for (int i = 0; i < tempHandList.Count; i++) {
						// Unity's Vector3 == compares within a small tolerance. The first
						// candidate whose first card matches the top value is picked.
						if (tempHandList [i] [0] == tempListForSorting [0]) {
							randomHands = i;
							break;
						}
					}
				} else if(powerRandom >= 50){
					randomHands = UnityEngine.Random.Range (0, tempHandList.Count);
				}
				// A set of 13 or more cards still overrides both arms of the pick.
				for (int i = 0; i < tempHandList.Count; i++) {
					if (tempHandList [i].Count >= 13) {
						randomHands = i;
					}
				}
				tempHandList[randomHands].Sort(delegate(Vector3 x, Vector3 y) {
					return y.CompareTo(x);
				});
				currentCPUSelection.Clear ();
				for (int i = 0; i < tempHandList[randomHands].Count; i++) {
					for (int j = 0; j < tempList.Count; j++) {
						// The selection is built from the hand by z, as in kind 0.
						if (tempHandList [randomHands] [i].z == tempList [j].z) {
							currentCPUSelection.Add (tempList [j]);
						}
					}
				}
				SimHandsCheck (currentCPUSelection, currentCPUSelection);
				tempCurrentTableHands = currentHands;
				SimResultCheck(currentCPUSelection, tempList, tempOrder, tempCurrentTableHands);
				for (int i = 0; i < tempHandList[randomHands].Count; i++) {
					for (int k = 0; k < tempList.Count; k++) {
						// Here played cards are matched by Unity's approximate Vector3 ==, where
						// kind 0 matched them by z.
						if (tempList [k] == tempHandList [randomHands] [i]) {
							tempFloat.Add (tempList [k].z);
							// Each matched card is recorded twice: its z for the index pass and a
							// copy for the value pass.
							tempFloatVector3.Add (new Vector3 (tempList [k].x, tempList [k].y, tempList [k].z));
						}
					}
				}
				foreach (float floatz in tempFloat) {
					for (int m = 0; m < tempList.Count; m++) {
						if (tempList [m].z == floatz) {
							tempList.Remove (tempList [m]);
						}
					}
				}
				foreach (Vector3 rem in tempFloatVector3) {
					if (tempList.Contains (rem) == true) {
						tempList.Remove (rem);
					}
				}
				tempHandList [randomHands].Clear ();
				tempHandList.Clear ();
				currentCPUSelection.Clear ();

				tempList.Sort (delegate(Vector3 x, Vector3 y) {
					return y.CompareTo (x);
				});
				switch (type) {
				case "Top":
					Sort_Sim_CPU_2_Cards ();
					break;
				case "Left":
					Sort_Sim_CPU_1_Cards ();
					break;
				case "Right":
					Sort_Sim_CPU_3_Cards ();
					break;
				case "Bottom":
					Sort_Sim_CPU_4_Cards ();
					break;
				}
				SimHandsCheck (tempList, currentCPUSelection);
				switch (tempOrder) {
				case HandOrder.West:
					tempCurrentOrder = HandOrder.West;
					tempOrder = HandOrder.South;
					break;
				case HandOrder.North:
					tempCurrentOrder = HandOrder.North;
					tempOrder = HandOrder.West;
					break;
				case HandOrder.East:
					tempCurrentOrder = HandOrder.East;
					tempOrder = HandOrder.North;
					break;
				case HandOrder.South:
					tempCurrentOrder = HandOrder.South;
					tempOrder = HandOrder.East;
					break;
				}
			} else {
				// With no candidate the seat passes and tempCurrentOrder stays as it was. When the
				// next seat is the one that last played, the other three have passed in a row, so
				// the table becomes kind 100 and that seat may lead any set.
				switch(tempOrder){
				case HandOrder.West:
					// The reset condition holds when tempCurrentOrder is the seat that follows
					// West.
					if(tempCurrentOrder == HandOrder.South){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.South;
					break;
				case HandOrder.North:
					if(tempCurrentOrder == HandOrder.West){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.West;
					break;
				case HandOrder.East:
					if(tempCurrentOrder == HandOrder.North){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.North;
					break;
				case HandOrder.South:
					if(tempCurrentOrder == HandOrder.East){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.East;
					break;
				}
			}
		} else if (tempCurrentTableHands.x == 2) {
			for (int i = 0; i < tempList.Count; i++) {
				switch (tempList [i].x.ToString ()) {
				default:
					// Unlike kind 0, all five cards must share card i's y. The height of a
					// straight flush is not compared with the table.
					bool Straight_Flush = false;
					while (!Straight_Flush) {
						for (int j = 0; j < tempList.Count; j++) {
							float add2 = tempList[i].x;
							if (tempList [j].x == add2 + 1) {
								for (int k = 0; k < tempList.Count; k++) {
									float and2 = tempList[i].x;
									if (tempList [k].x == and2 + 2) {
										for (int l = 0; l < tempList.Count; l++) {
											float add23 = tempList[i].x;
											if (tempList [l].x == add23 + 3) {
												for (int m = 0; m < tempList.Count; m++) {
													float add234 = tempList[i].x;
													if (tempList [m].x == add234 + 4) {
														if (tempList [i].y == tempList [j].y) {
															if (tempList [i].y == tempList [k].y) {
																if (tempList [i].y == tempList [l].y) {
																	if (tempList [i].y == tempList [m].y) {
																		copyValue = new List<Vector3> ();
																		copyValue.Add (tempList [i]);
																		copyValue.Add (tempList [j]);
																		copyValue.Add (tempList [k]);
																		copyValue.Add (tempList [l]);
																		copyValue.Add (tempList [m]);
																		tempHandList.Add (new List<Vector3> (copyValue));
																		copyValue.Clear ();
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (j >= tempList.Count - 1 && !Straight_Flush) {
								Straight_Flush = true;
								break;
							}
						}
					}
					break;
				case "9":
					break;
				case "10":
					break;
				case "11":
					break;
				// The wrap run 12, 13, 1, 2, 3 must also share card i's y. It is stored as 1, 2,
				// 3, then 12 and 13.
				case "12":
					bool Straight_Flush_2 = false;
					while (!Straight_Flush_2) {
						for (int ii = 0; ii < tempList.Count; ii++) {
							if (tempList [ii].x == 13) {
								for (int j = 0; j < tempList.Count; j++) {
									if (tempList [j].x == 1) {
										for (int k = 0; k < tempList.Count; k++) {
											if (tempList [k].x == 2) {
												for (int l = 0; l < tempList.Count; l++) {
													if (tempList [l].x == 3) {
														//Straight_Flush
														if (tempList [i].y == tempList [ii].y) {
															if (tempList [i].y == tempList [j].y) {
																if (tempList [i].y == tempList [k].y) {
																	if (tempList [i].y == tempList [l].y) {
																		copyValue = new List<Vector3> ();
																		copyValue.Add (tempList [j]);
																		copyValue.Add (tempList [k]);
																		copyValue.Add (tempList [l]);
																		copyValue.Add (tempList [i]);
																		copyValue.Add (tempList [ii]);
																		tempHandList.Add (new List<Vector3> (copyValue));
																		copyValue.Clear ();
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (ii >= tempList.Count - 1 && !Straight_Flush_2) {
								Straight_Flush_2 = true;
								break;
							}
						}
					}
					break;
				// The wrap run 13, 1, 2, 3, 4 is stored as 1, 2, 3, 4 and then card i, the 13.
				case "13":
					bool Straight_Flush_3 = false;
					while (!Straight_Flush_3) {
						for (int j = 0; j < tempList.Count; j++) {
							if (tempList [j].x == 1) {
								for (int k = 0; k < tempList.Count; k++) {
									if (tempList [k].x == 2) {
										for (int l = 0; l < tempList.Count; l++) {
											if (tempList [l].x == 3) {
												for (int m = 0; m < tempList.Count; m++) {
													if (tempList [m].x == 4) {
														//Straight_Flush
														if (tempList [i].y == tempList [j].y) {
															if (tempList [i].y == tempList [k].y) {
																if (tempList [i].y == tempList [l].y) {
																	if (tempList [i].y == tempList [m].y) {
																		copyValue = new List<Vector3> ();
																		copyValue.Add (tempList [j]);
																		copyValue.Add (tempList [k]);
																		copyValue.Add (tempList [l]);
																		copyValue.Add (tempList [m]);
																		copyValue.Add (tempList [i]);
																		tempHandList.Add (new List<Vector3> (copyValue));
																		copyValue.Clear ();
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (j >= tempList.Count - 1 && !Straight_Flush_3) {
								Straight_Flush_3 = true;
								break;
							}
						}
					}
					break;
				}
//				Four of a kind
				if (i < tempList.Count - 3 && i >= 0) {
					Vector3 havepVector3 = tempList [i];
					float havepVector5 = havepVector3.x;
					Vector3 havepVector4V1 = tempList [i + 1];
					float havepVector4V = havepVector4V1.x;
					Vector3 havepVector4V2 = tempList [i + 2];
					float havepVector4V3 = havepVector4V2.x;
					Vector3 havepVector5S = tempList [i + 3];
					if (HasFourOfAKind (havepVector5, havepVector4V, havepVector4V3, havepVector5S.x)) {
						// Each card of a different x gives one more candidate with the quad.
						for (int ii = 0; ii < tempList.Count; ii++) {
							Vector3 havepVector3N = tempList [ii];
							float havepVector5N = havepVector3N.x;
							Vector3 havepVector5SN = tempList [i];
							if (havepVector5N != havepVector5SN.x) {
								// difficulty is matched by its printed name. Any value other than
								// "Hard" offers every quad with every kicker.
								switch (difficulty.ToString ()) {
								default:
									copyValue = new List<Vector3> ();
									copyValue.Add (tempList [i]);
									copyValue.Add (tempList [i + 1]);
									copyValue.Add (tempList [i + 2]);
									copyValue.Add (tempList [i + 3]);
									copyValue.Add (tempList [ii]);
									tempHandList.Add (new List<Vector3> (copyValue));
									copyValue.Clear ();
									break;
								// Hard offers a quad only once some sim deck has 5 or fewer cards,
								// and never a quad of 12 or 13. Example: with decks of 8, 6, 5 and
								// 9 cards, the deck of 5 is not above 5, so quads other than 12
								// and 13 are offered.
								case "Hard":
									if (tempHandList.Count >= 0 && tempList.Count >= 5) {
										if (sim_Cpu_1_Deck_List.Count > 5 && sim_Cpu_2_Deck_List.Count > 5 && sim_Cpu_3_Deck_List.Count > 5 && sim_Cpu_4_Deck_List.Count > 5) {
											
										} else {
											if (tempList [i].x != 13) {
												if (tempList [i].x != 12) {
													copyValue = new List<Vector3> ();
													copyValue.Add (tempList [i]);
													copyValue.Add (tempList [i + 1]);
													copyValue.Add (tempList [i + 2]);
													copyValue.Add (tempList [i + 3]);
													copyValue.Add (tempList [ii]);
													tempHandList.Add (new List<Vector3> (copyValue));
													copyValue.Clear ();
												}
											}
										}
									}
									break;
								}
							}
						}
					}
				}
//				Pair
				if (tempList [i].x >= tempCurrentTableHands.y && i != tempList.Count - 1) {
//					Top Pair
					float havepVector1V1 = tempList [i].x;
					// The right-hand pair is i and i+1, found because equal x values sit next to
					// each other.
					if (HasPair (havepVector1V1, tempList [i + 1].x)) {
						// With an equal x, one card of the pair needs a y above
						// tempCurrentTableHands.z: card i is tried first, then i+1. Example: with
						// the table at (2, 6, 3), the pair (6,1),(6,4) passes on its second card.
						if (tempList [i].x == tempCurrentTableHands.y) {
							if (tempList [i].y > tempCurrentTableHands.z) {
								// Every difficulty adds pairs the Hard way.
								switch (difficulty.ToString ()) {
								default:
								case "Hard":
									// A pair of 13 is offered only while no candidate has been
									// found yet. While every sim deck has more than 2 cards, it
									// needs a draw above hold_Big2_Chance; otherwise it needs a
									// draw above 10, which happens 89 times in 100.
									if (tempList [i].x == 13) {
										if (tempHandList.Count == 0) {
											if (sim_Cpu_1_Deck_List.Count > 2 && sim_Cpu_2_Deck_List.Count > 2 && sim_Cpu_3_Deck_List.Count > 2 && sim_Cpu_4_Deck_List.Count > 2) {
												if (UnityEngine.Random.Range (0, 100) > hold_Big2_Chance) {
													copyValue = new List<Vector3> ();
													copyValue.Add (tempList [i]);
													copyValue.Add (tempList [i + 1]);
													tempHandList.Add (new List<Vector3> (copyValue));
													copyValue.Clear ();
												}
											} else {
												if (UnityEngine.Random.Range (0, 100) > 10) {
													copyValue = new List<Vector3> ();
													copyValue.Add (tempList [i]);
													copyValue.Add (tempList [i + 1]);
													tempHandList.Add (new List<Vector3> (copyValue));
													copyValue.Clear ();
												}
											}
										}
									} else if (tempList [i].x == 12) {
										// A pair of 12 also waits for an empty candidate list.
										// While every deck has more than 2 cards it is offered on
										// draws 50 to 99, half the time; otherwise it is always
										// offered.
										if (tempHandList.Count == 0) {
											if (sim_Cpu_1_Deck_List.Count > 2 && sim_Cpu_2_Deck_List.Count > 2 && sim_Cpu_3_Deck_List.Count > 2 && sim_Cpu_4_Deck_List.Count > 2) {
												if (UnityEngine.Random.Range (0, 100) >= 50) {
													copyValue = new List<Vector3> ();
													copyValue.Add (tempList [i]);
													copyValue.Add (tempList [i + 1]);
													tempHandList.Add (new List<Vector3> (copyValue));
													copyValue.Clear ();
												}
											} else {
												copyValue = new List<Vector3> ();
												copyValue.Add (tempList [i]);
												copyValue.Add (tempList [i + 1]);
												tempHandList.Add (new List<Vector3> (copyValue));
												copyValue.Clear ();
											}
										}
									} else {
										// A pair of any other x is offered every time.
										copyValue = new List<Vector3> ();
										copyValue.Add (tempList [i]);
										copyValue.Add (tempList [i + 1]);
										tempHandList.Add (new List<Vector3> (copyValue));
										copyValue.Clear ();
									}
									break;
								}
							} else if (tempList [i + 1].y > tempCurrentTableHands.z) {
								switch (difficulty.ToString ()) {
								default:
								case "Hard":
									if (tempList [i].x == 13) {
										if (tempHandList.Count == 0) {
											if (sim_Cpu_1_Deck_List.Count > 2 && sim_Cpu_2_Deck_List.Count > 2 && sim_Cpu_3_Deck_List.Count > 2 && sim_Cpu_4_Deck_List.Count > 2) {
												if (UnityEngine.Random.Range (0, 100) > hold_Big2_Chance) {
													copyValue = new List<Vector3> ();
													copyValue.Add (tempList [i]);
													copyValue.Add (tempList [i + 1]);
													tempHandList.Add (new List<Vector3> (copyValue));
													copyValue.Clear ();
												}
											} else {
												if (UnityEngine.Random.Range (0, 100) > 10) {
													copyValue = new List<Vector3> ();
													copyValue.Add (tempList [i]);
													copyValue.Add (tempList [i + 1]);
													tempHandList.Add (new List<Vector3> (copyValue));
													copyValue.Clear ();
												}
											}
										}
									} else if (tempList [i].x == 12) {
										if (tempHandList.Count == 0) {
											if (sim_Cpu_1_Deck_List.Count > 2 && sim_Cpu_2_Deck_List.Count > 2 && sim_Cpu_3_Deck_List.Count > 2 && sim_Cpu_4_Deck_List.Count > 2) {
												if (UnityEngine.Random.Range (0, 100) >= 50) {
													copyValue = new List<Vector3> ();
													copyValue.Add (tempList [i]);
													copyValue.Add (tempList [i + 1]);
													tempHandList.Add (new List<Vector3> (copyValue));
													copyValue.Clear ();
												}
											} else {
												copyValue = new List<Vector3> ();
												copyValue.Add (tempList [i]);
												copyValue.Add (tempList [i + 1]);
												tempHandList.Add (new List<Vector3> (copyValue));
												copyValue.Clear ();
											}
										}
									} else {
										copyValue = new List<Vector3> ();
										copyValue.Add (tempList [i]);
										copyValue.Add (tempList [i + 1]);
										tempHandList.Add (new List<Vector3> (copyValue));
										copyValue.Clear ();
									}
									break;
								}
							}
						} else if (tempList [i].x > tempCurrentTableHands.y) {
							switch (difficulty.ToString ()) {
							default:
							case "Hard":
								if (tempList [i].x == 13) {
									if (tempHandList.Count == 0) {
										if (sim_Cpu_1_Deck_List.Count > 2 && sim_Cpu_2_Deck_List.Count > 2 && sim_Cpu_3_Deck_List.Count > 2 && sim_Cpu_4_Deck_List.Count > 2) {
											if (UnityEngine.Random.Range (0, 100) > hold_Big2_Chance) {
												copyValue = new List<Vector3> ();
												copyValue.Add (tempList [i]);
												copyValue.Add (tempList [i + 1]);
												tempHandList.Add (new List<Vector3> (copyValue));
												copyValue.Clear ();
											}
										} else {
											if (UnityEngine.Random.Range (0, 100) > 10) {
												copyValue = new List<Vector3> ();
												copyValue.Add (tempList [i]);
												copyValue.Add (tempList [i + 1]);
												tempHandList.Add (new List<Vector3> (copyValue));
												copyValue.Clear ();
											}
										}
									}
								} else if (tempList [i].x == 12) {
									if (tempHandList.Count == 0) {
										if (sim_Cpu_1_Deck_List.Count > 2 && sim_Cpu_2_Deck_List.Count > 2 && sim_Cpu_3_Deck_List.Count > 2 && sim_Cpu_4_Deck_List.Count > 2) {
											if (UnityEngine.Random.Range (0, 100) >= 50) {
												copyValue = new List<Vector3> ();
												copyValue.Add (tempList [i]);
												copyValue.Add (tempList [i + 1]);
												tempHandList.Add (new List<Vector3> (copyValue));
												copyValue.Clear ();
											}
										} else {
											copyValue = new List<Vector3> ();
											copyValue.Add (tempList [i]);
											copyValue.Add (tempList [i + 1]);
											tempHandList.Add (new List<Vector3> (copyValue));
											copyValue.Clear ();
										}
									}
								} else {
									copyValue = new List<Vector3> ();
									copyValue.Add (tempList [i]);
									copyValue.Add (tempList [i + 1]);
									tempHandList.Add (new List<Vector3> (copyValue));
									copyValue.Clear ();
								}
								break;
							}
						}
					}

//					Next Pair
					if (i > 0) {
						Vector3 havepVector4 = tempList [i - 1];
						float havepVector6 = havepVector4.x;
						Vector3 havepVector7 = tempList [i];
						if (HasPair (havepVector6, havepVector7.x)) {
							// Here the y test tries card i before card i-1.
							if (tempList [i].x == tempCurrentTableHands.y) {
								if (tempList [i].y > tempCurrentTableHands.z) {
									switch (difficulty.ToString ()) {
									default:
									case "Hard":
										if (tempList [i].x == 13) {
											if (tempHandList.Count == 0) {
												if (sim_Cpu_1_Deck_List.Count > 2 && sim_Cpu_2_Deck_List.Count > 2 && sim_Cpu_3_Deck_List.Count > 2 && sim_Cpu_4_Deck_List.Count > 2) {
													if (UnityEngine.Random.Range (0, 100) > hold_Big2_Chance) {
														copyValue = new List<Vector3> ();
														copyValue.Add (tempList [i - 1]);
														copyValue.Add (tempList [i]);
														tempHandList.Add (new List<Vector3> (copyValue));
														copyValue.Clear ();
													}
												} else {
													if (UnityEngine.Random.Range (0, 100) > 10) {
														copyValue = new List<Vector3> ();
														copyValue.Add (tempList [i - 1]);
														copyValue.Add (tempList [i]);
														tempHandList.Add (new List<Vector3> (copyValue));
														copyValue.Clear ();
													}
												}
											}
										} else if (tempList [i].x == 12) {
											if (tempHandList.Count == 0) {
												if (sim_Cpu_1_Deck_List.Count > 2 && sim_Cpu_2_Deck_List.Count > 2 && sim_Cpu_3_Deck_List.Count > 2 && sim_Cpu_4_Deck_List.Count > 2) {
													if (UnityEngine.Random.Range (0, 100) >= 50) {
														copyValue = new List<Vector3> ();
														copyValue.Add (tempList [i - 1]);
														copyValue.Add (tempList [i]);
														tempHandList.Add (new List<Vector3> (copyValue));
														copyValue.Clear ();
													}
												} else {
													copyValue = new List<Vector3> ();
													copyValue.Add (tempList [i - 1]);
													copyValue.Add (tempList [i]);
													tempHandList.Add (new List<Vector3> (copyValue));
													copyValue.Clear ();
												}
											}
										} else {
											copyValue = new List<Vector3> ();
											copyValue.Add (tempList [i - 1]);
											copyValue.Add (tempList [i]);
											tempHandList.Add (new List<Vector3> (copyValue));
											copyValue.Clear ();
										}
										break;
									}
								} else if (tempList [i - 1].y > tempCurrentTableHands.z) {
									switch (difficulty.ToString ()) {
									default:
									case "Hard":
										if (tempList [i].x == 13) {
											if (tempHandList.Count == 0) {
												if (sim_Cpu_1_Deck_List.Count > 2 && sim_Cpu_2_Deck_List.Count > 2 && sim_Cpu_3_Deck_List.Count > 2 && sim_Cpu_4_Deck_List.Count > 2) {
													if (UnityEngine.Random.Range (0, 100) > hold_Big2_Chance) {
														copyValue = new List<Vector3> ();
														copyValue.Add (tempList [i - 1]);
														copyValue.Add (tempList [i]);
														tempHandList.Add (new List<Vector3> (copyValue));
														copyValue.Clear ();
													}
												} else {
													if (UnityEngine.Random.Range (0, 100) > 10) {
														copyValue = new List<Vector3> ();
														copyValue.Add (tempList [i - 1]);
														copyValue.Add (tempList [i]);
														tempHandList.Add (new List<Vector3> (copyValue));
														copyValue.Clear ();
													}
												}
											}
										} else if (tempList [i].x == 12) {
											if (tempHandList.Count == 0) {
												if (sim_Cpu_1_Deck_List.Count > 2 && sim_Cpu_2_Deck_List.Count > 2 && sim_Cpu_3_Deck_List.Count > 2 && sim_Cpu_4_Deck_List.Count > 2) {
													if (UnityEngine.Random.Range (0, 100) >= 50) {
														copyValue = new List<Vector3> ();
														copyValue.Add (tempList [i - 1]);
														copyValue.Add (tempList [i]);
														tempHandList.Add (new List<Vector3> (copyValue));
														copyValue.Clear ();
													}
												} else {
													copyValue = new List<Vector3> ();
													copyValue.Add (tempList [i - 1]);
													copyValue.Add (tempList [i]);
													tempHandList.Add (new List<Vector3> (copyValue));
													copyValue.Clear ();
												}
											}
										} else {
											copyValue = new List<Vector3> ();
											copyValue.Add (tempList [i - 1]);
											copyValue.Add (tempList [i]);
											tempHandList.Add (new List<Vector3> (copyValue));
											copyValue.Clear ();
										}
										break;
									}
								}
							} else if (tempList [i].x > tempCurrentTableHands.y) {
								switch (difficulty.ToString ()) {
								default:
								case "Hard":
									if (tempList [i].x == 13) {
										if (tempHandList.Count == 0) {
											if (sim_Cpu_1_Deck_List.Count > 2 && sim_Cpu_2_Deck_List.Count > 2 && sim_Cpu_3_Deck_List.Count > 2 && sim_Cpu_4_Deck_List.Count > 2) {
												if (UnityEngine.Random.Range (0, 100) > hold_Big2_Chance) {
													copyValue = new List<Vector3> ();
													copyValue.Add (tempList [i - 1]);
													copyValue.Add (tempList [i]);
													tempHandList.Add (new List<Vector3> (copyValue));
													copyValue.Clear ();
												}
											} else {
												if (UnityEngine.Random.Range (0, 100) > 10) {
													copyValue = new List<Vector3> ();
													copyValue.Add (tempList [i - 1]);
													copyValue.Add (tempList [i]);
													tempHandList.Add (new List<Vector3> (copyValue));
													copyValue.Clear ();
												}
											}
										}
									} else if (tempList [i].x == 12) {
										if (tempHandList.Count == 0) {
											if (sim_Cpu_1_Deck_List.Count > 2 && sim_Cpu_2_Deck_List.Count > 2 && sim_Cpu_3_Deck_List.Count > 2 && sim_Cpu_4_Deck_List.Count > 2) {
												if (UnityEngine.Random.Range (0, 100) >= 50) {
													copyValue = new List<Vector3> ();
													copyValue.Add (tempList [i - 1]);
													copyValue.Add (tempList [i]);
													tempHandList.Add (new List<Vector3> (copyValue));
													copyValue.Clear ();
												}
											} else {
												copyValue = new List<Vector3> ();
												copyValue.Add (tempList [i - 1]);
												copyValue.Add (tempList [i]);
												tempHandList.Add (new List<Vector3> (copyValue));
												copyValue.Clear ();
											}
										}
									} else {
										copyValue = new List<Vector3> ();
										copyValue.Add (tempList [i - 1]);
										copyValue.Add (tempList [i]);
										tempHandList.Add (new List<Vector3> (copyValue));
										copyValue.Clear ();
									}
									break;
								}
							}
						}
					}
				}
			}
			List<float> tempFloat = new List<float> ();
			List<Vector3> tempFloatVector3 = new List<Vector3> ();
			// The pick uses the same bias as kind 1. Right pairs list card i first and left pairs
			// list i-1 first, and that first card is the one that gets ranked.
			if (tempHandList.Count > 0) {
				randomHands = 0;
				List<Vector3> tempListForSorting = new List<Vector3> ();
				for (int i = 0; i < tempHandList.Count; i++) {
					tempListForSorting.Add (tempHandList [i] [0]);
				}
				tempListForSorting.Sort (delegate(Vector3 x, Vector3 y) {
					return y.CompareTo (x);
				});
				int powerRandom = UnityEngine.Random.Range(0,100);
				if(powerRandom < 50){
					for (int i = 0; i < tempHandList.Count; i++) {
						if (tempHandList [i] [0] == tempListForSorting [0]) {
							randomHands = i;
							break;
						}
					}
				} else if(powerRandom >= 50){
					randomHands = UnityEngine.Random.Range (0, tempHandList.Count);
				}
				for (int i = 0; i < tempHandList.Count; i++) {
					if (tempHandList [i].Count >= 13) {
						randomHands = i;
					}
				}
				tempHandList[randomHands].Sort(delegate(Vector3 x, Vector3 y) {
					return y.CompareTo(x);
				});
				currentCPUSelection.Clear ();
				for (int i = 0; i < tempHandList[randomHands].Count; i++) {
					for (int j = 0; j < tempList.Count; j++) {
						if (tempHandList [randomHands] [i].z == tempList [j].z) {
							currentCPUSelection.Add (tempList [j]);
						}
					}
				}
				SimHandsCheck (currentCPUSelection, currentCPUSelection);
				tempCurrentTableHands = currentHands;
				SimResultCheck(currentCPUSelection, tempList, tempOrder, tempCurrentTableHands);
				for (int i = 0; i < tempHandList[randomHands].Count; i++) {
					for (int k = 0; k < tempList.Count; k++) {
						// As in kind 1, played cards are found in the hand by approximate Vector3
						// ==.
						if (tempList [k] == tempHandList [randomHands] [i]) {
							tempFloat.Add (tempList [k].z);
							tempFloatVector3.Add (tempList [k]);
						}
					}
				}
				foreach (float floatz in tempFloat) {
					for (int m = 0; m < tempList.Count; m++) {
						if (tempList [m].z == floatz) {
							tempList.Remove (tempList [m]);
						}
					}
				}
				foreach (Vector3 rem in tempFloatVector3) {
					if (tempList.Contains (rem) == true) {
						tempList.Remove (rem);
					}
				}
				tempHandList [randomHands].Clear ();
				tempHandList.Clear ();
				currentCPUSelection.Clear ();

				tempList.Sort (delegate(Vector3 x, Vector3 y) {
					return y.CompareTo (x);
				});
				switch (type) {
				case "Top":
					Sort_Sim_CPU_2_Cards ();
					break;
				case "Left":
					Sort_Sim_CPU_1_Cards ();
					break;
				case "Right":
					Sort_Sim_CPU_3_Cards ();
					break;
				case "Bottom":
					Sort_Sim_CPU_4_Cards ();
					break;
				}
				SimHandsCheck (tempList, currentCPUSelection);
				switch (tempOrder) {
				case HandOrder.West:
					tempCurrentOrder = HandOrder.West;
					tempOrder = HandOrder.South;
					break;
				case HandOrder.North:
					tempCurrentOrder = HandOrder.North;
					tempOrder = HandOrder.West;
					break;
				case HandOrder.East:
					tempCurrentOrder = HandOrder.East;
					tempOrder = HandOrder.North;
					break;
				case HandOrder.South:
					tempCurrentOrder = HandOrder.South;
					tempOrder = HandOrder.East;
					break;
				}
			} else {
				// Passing follows the kind 1 rule. The reset to kind 100 happens only when the
				// seat that plays next is tempCurrentOrder.
				switch(tempOrder){
				case HandOrder.West:
					if(tempCurrentOrder == HandOrder.South){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.South;
					break;
				case HandOrder.North:
					if(tempCurrentOrder == HandOrder.West){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.West;
					break;
				case HandOrder.East:
					if(tempCurrentOrder == HandOrder.North){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.North;
					break;
				case HandOrder.South:
					if(tempCurrentOrder == HandOrder.East){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.East;
					break;
				}
			}
		} else if (tempCurrentTableHands.x == 3) {
			for (int i = 0; i < tempList.Count; i++) {
//				Three of a kind
				switch (tempList [i].x.ToString ()) {
				default:
					bool Straight_Flush = false;
					while (!Straight_Flush) {
						for (int j = 0; j < tempList.Count; j++) {
							float j2Check1 = tempList [j].x;
							// The run is card i's x plus 1, 2, 3 and 4, and all five cards must
							// share card i's y.
							if (j2Check1 == tempList [i].x + 1) {
								for (int k = 0; k < tempList.Count; k++) {
									float k3Check2 = tempList [k].x;
									if (k3Check2 == tempList [i].x + 2) {
										for (int l = 0; l < tempList.Count; l++) {
											float l4Check3 = tempList [l].x;
											if (l4Check3 == tempList [i].x + 3) {
												for (int m = 0; m < tempList.Count; m++) {
													float m5Check4 = tempList [m].x;
													if (m5Check4 == tempList [i].x + 4) {
														float j2 = tempList [i].y;
														if (j2 == tempList [j].y) {
															float j3 = tempList [i].y;
															if (j3 == tempList [k].y) {
																float j4 = tempList [i].y;
																if (j4 == tempList [l].y) {
																	float j5 = tempList [i].y;
																	if (j5 == tempList [m].y) {
																		//Straight_Flush
																		copyValue = new List<Vector3> ();
																		copyValue.Add (tempList [i]);
																		copyValue.Add (tempList [j]);
																		copyValue.Add (tempList [k]);
																		copyValue.Add (tempList [l]);
																		copyValue.Add (tempList [m]);
																		tempHandList.Add (new List<Vector3> (copyValue));
																		copyValue.Clear ();
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (j >= tempList.Count - 1 && !Straight_Flush) {
								Straight_Flush = true;
								break;
							}
						}
					}
					break;
				case "9":
					break;
				case "10":
					break;
				case "11":
					break;
				case "12":
					bool Straight_Flush_2 = false;
					while (!Straight_Flush_2) {
						for (int ii = 0; ii < tempList.Count; ii++) {
							if (tempList [ii].x == 13) {
								for (int j = 0; j < tempList.Count; j++) {
									if (tempList [j].x == 1) {
										for (int k = 0; k < tempList.Count; k++) {
											if (tempList [k].x == 2) {
												for (int l = 0; l < tempList.Count; l++) {
													if (tempList [l].x == 3) {
														float j2 = tempList [i].y;
														if (j2 == tempList [ii].y) {
															float j3 = tempList [i].y;
															if (j3 == tempList [j].y) {
																float j4 = tempList [i].y;
																if (j4 == tempList [k].y) {
																	float j5 = tempList [i].y;
																	if (j5 == tempList [l].y) {
																		copyValue = new List<Vector3> ();
																		copyValue.Add (tempList [j]);
																		copyValue.Add (tempList [k]);
																		copyValue.Add (tempList [l]);
																		copyValue.Add (tempList [i]);
																		copyValue.Add (tempList [ii]);
																		tempHandList.Add (new List<Vector3> (copyValue));
																		copyValue.Clear ();
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (ii >= tempList.Count - 1 && !Straight_Flush_2) {
								Straight_Flush_2 = true;
								break;
							}
						}
					}
					break;
				case "13":
					bool Straight_Flush_3 = false;
					while (!Straight_Flush_3) {
						for (int j = 0; j < tempList.Count; j++) {
							if (tempList [j].x == 1) {
								for (int k = 0; k < tempList.Count; k++) {
									if (tempList [k].x == 2) {
										for (int l = 0; l < tempList.Count; l++) {
											if (tempList [l].x == 3) {
												for (int m = 0; m < tempList.Count; m++) {
													if (tempList [m].x == 4) {
														float j2 = tempList [i].y;
														if (j2 == tempList [j].y) {
															float j3 = tempList [i].y;
															if (j3 == tempList [k].y) {
																float j4 = tempList [i].y;
																if (j4 == tempList [l].y) {
																	float j5 = tempList [i].y;
																	if (j5 == tempList [m].y) {
																		//Straight_Flush
																		copyValue = new List<Vector3> ();
																		copyValue.Add (tempList [j]);
																		copyValue.Add (tempList [k]);
																		copyValue.Add (tempList [l]);
																		copyValue.Add (tempList [m]);
																		copyValue.Add (tempList [i]);
																		tempHandList.Add (new List<Vector3> (copyValue));
																		copyValue.Clear ();
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (j >= tempList.Count - 1 && !Straight_Flush_3) {
								Straight_Flush_3 = true;
								break;
							}
						}
					}
					break;
				}
				// Four of a kind with a kicker is built as in kind 2, at any place in the list.
				if (i < tempList.Count - 3 && i >= 0) {
					float j2Check1 = tempList [i].x;
					float k3Check2 = tempList [i + 1].x;
					float l4Check3 = tempList [i + 2].x;
					Vector3 m5Check4 = tempList [i + 3];
					if (HasFourOfAKind (j2Check1, k3Check2, l4Check3, m5Check4.x)) {
						for (int ii = 0; ii < tempList.Count; ii++) {
							float iiMove = tempList [ii].x;
							if (iiMove != tempList [i].x) {
								switch (difficulty.ToString ()) {
								default:
									copyValue = new List<Vector3> ();
									copyValue.Add (tempList [i]);
									copyValue.Add (tempList [i + 1]);
									copyValue.Add (tempList [i + 2]);
									copyValue.Add (tempList [i + 3]);
									copyValue.Add (tempList [ii]);
									tempHandList.Add (new List<Vector3> (copyValue));
									copyValue.Clear ();
									break;
								// Hard uses the kind 2 rule: while all four sim decks have more
								// than 5 cards, no quad is offered.
								case "Hard":
									if (tempHandList.Count >= 0 && tempList.Count >= 5) {
										if (sim_Cpu_1_Deck_List.Count > 5 && sim_Cpu_2_Deck_List.Count > 5 && sim_Cpu_3_Deck_List.Count > 5 && sim_Cpu_4_Deck_List.Count > 5) {
											
										} else {
											if (tempList [i].x != 13) {
												if (tempList [i].x != 12) {
													copyValue = new List<Vector3> ();
													copyValue.Add (tempList [i]);
													copyValue.Add (tempList [i + 1]);
													copyValue.Add (tempList [i + 2]);
													copyValue.Add (tempList [i + 3]);
													copyValue.Add (tempList [ii]);
													tempHandList.Add (new List<Vector3> (copyValue));
													copyValue.Clear ();
												}
											}
										}
									}
									break;
								}
							}
						}
					}
				}
				// A triple needs a strictly higher x; no y tie-break is tested. The same triple
				// can be stored up to three times: one at places 0 to 2 is added from i 0, 1 and
				// 2.
				if (i < tempList.Count - 2) {
					if (i == 0) {
						float j2Check1 = tempList [i].x;
						float k3Check2 = tempList [i + 1].x;
						Vector3 l4Check3 = tempList [i + 2];
						if (HasThreeOfAKind (j2Check1, k3Check2, l4Check3.x)) {
							float i1Check1 = tempList [i].x;
							if (i1Check1 > tempCurrentTableHands.y) {
								copyValue = new List<Vector3> ();
								copyValue.Add (tempList [i]);
								copyValue.Add (tempList [i + 1]);
								copyValue.Add (tempList [i + 2]);
								tempHandList.Add (new List<Vector3> (copyValue));
								copyValue.Clear ();
							}
						}
					}
					if (i > 0) {
						float i2Check2 = tempList [i - 1].x;
						float i3Check3 = tempList [i].x;
						Vector3 i4Check4 = tempList [i + 1];
						if (HasThreeOfAKind (i2Check2, i3Check3, i4Check4.x)) {
							float i2Check1 = tempList [i].x;
							if (i2Check1 > tempCurrentTableHands.y) {
								copyValue = new List<Vector3> ();
								copyValue.Add (tempList [i - 1]);
								copyValue.Add (tempList [i]);
								copyValue.Add (tempList [i + 1]);
								tempHandList.Add (new List<Vector3> (copyValue));
								copyValue.Clear ();
							}
						}
					}
					if (i > 1) {
						float i3Check2 = tempList [i - 2].x;
						float i4Check3 = tempList [i - 1].x;
						Vector3 i5Check4 = tempList [i];
						if (HasThreeOfAKind (i3Check2, i4Check3, i5Check4.x)) {
							float i3Check1 = tempList [i].x;
							if (i3Check1 > tempCurrentTableHands.y) {
								copyValue = new List<Vector3> ();
								copyValue.Add (tempList [i - 2]);
								copyValue.Add (tempList [i - 1]);
								copyValue.Add (tempList [i]);
								tempHandList.Add (new List<Vector3> (copyValue));
								copyValue.Clear ();
							}
						}
					}
				}
			}
			List<float> tempFloat = new List<float> ();
			List<Vector3> tempFloatVector3 = new List<Vector3> ();
			// Picking, removal, re-sorting and the seat advance repeat the kind 1 steps.
			if (tempHandList.Count > 0) {
				randomHands = 0;
				List<Vector3> tempListForSorting = new List<Vector3> ();
				for (int i = 0; i < tempHandList.Count; i++) {
					tempListForSorting.Add (tempHandList [i] [0]);
				}
				tempListForSorting.Sort (delegate(Vector3 x, Vector3 y) {
					return y.CompareTo (x);
				});
				int powerRandom = UnityEngine.Random.Range(0,100);
				if(powerRandom < 50){
					for (int i = 0; i < tempHandList.Count; i++) {
						if (tempHandList [i] [0] == tempListForSorting [0]) {
							randomHands = i;
							break;
						}
					}
				} else if(powerRandom >= 50){
					randomHands = UnityEngine.Random.Range (0, tempHandList.Count);
				}
				for (int i = 0; i < tempHandList.Count; i++) {
					if (tempHandList [i].Count >= 13) {
						randomHands = i;
					}
				}
				// The chosen set is sorted with the comparison reversed before the selection is
				// built.
				tempHandList[randomHands].Sort(delegate(Vector3 x, Vector3 y) {
					return y.CompareTo(x);
				});
				currentCPUSelection.Clear ();
				for (int i = 0; i < tempHandList[randomHands].Count; i++) {
					for (int j = 0; j < tempList.Count; j++) {
						if (tempHandList [randomHands] [i].z == tempList [j].z) {
							currentCPUSelection.Add (tempList [j]);
						}
					}
				}
				SimHandsCheck (currentCPUSelection, currentCPUSelection);
				tempCurrentTableHands = currentHands;
				SimResultCheck(currentCPUSelection, tempList, tempOrder, tempCurrentTableHands);
				for (int i = 0; i < tempHandList[randomHands].Count; i++) {
					for (int k = 0; k < tempList.Count; k++) {
						if (tempList [k] == tempHandList [randomHands] [i]) {
							tempFloat.Add (tempList [k].z);
							tempFloatVector3.Add (tempList [k]);
						}
					}
				}
				foreach (float floatz in tempFloat) {
					for (int m = 0; m < tempList.Count; m++) {
						if (tempList [m].z == floatz) {
							tempList.Remove (tempList [m]);
						}
					}
				}
				foreach (Vector3 rem in tempFloatVector3) {
					if (tempList.Contains (rem) == true) {
						tempList.Remove (rem);
					}
				}
				tempHandList [randomHands].Clear ();
				tempHandList.Clear ();
				currentCPUSelection.Clear ();

				tempList.Sort (delegate(Vector3 x, Vector3 y) {
					return y.CompareTo (x);
				});
				switch (type) {
				case "Top":
					Sort_Sim_CPU_2_Cards ();
					break;
				case "Left":
					Sort_Sim_CPU_1_Cards ();
					break;
				case "Right":
					Sort_Sim_CPU_3_Cards ();
					break;
				case "Bottom":
					Sort_Sim_CPU_4_Cards ();
					break;
				}
				SimHandsCheck (tempList, currentCPUSelection);
				switch (tempOrder) {
				case HandOrder.West:
					tempCurrentOrder = HandOrder.West;
					tempOrder = HandOrder.South;
					break;
				case HandOrder.North:
					tempCurrentOrder = HandOrder.North;
					tempOrder = HandOrder.West;
					break;
				case HandOrder.East:
					tempCurrentOrder = HandOrder.East;
					tempOrder = HandOrder.North;
					break;
				case HandOrder.South:
					tempCurrentOrder = HandOrder.South;
					tempOrder = HandOrder.East;
					break;
				}
			} else {
				// tempOrder always moves on here, whether or not the table is reset.
				switch(tempOrder){
				case HandOrder.West:
					if(tempCurrentOrder == HandOrder.South){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.South;
					break;
				case HandOrder.North:
					if(tempCurrentOrder == HandOrder.West){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.West;
					break;
				case HandOrder.East:
					if(tempCurrentOrder == HandOrder.North){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.North;
					break;
				case HandOrder.South:
					if(tempCurrentOrder == HandOrder.East){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.East;
					break;
				}
			}
		} else if (tempCurrentTableHands.x == 4) {
			for (int i = 0; i < tempList.Count; i++) {
				switch (tempList [i].x.ToString ()) {
				default:
					bool Straight_Flush = false;
					while (!Straight_Flush) {
						for (int j = 0; j < tempList.Count; j++) {
							float check2 = tempList [i].x;
							if (tempList [j].x == check2 + 1) {
								for (int k = 0; k < tempList.Count; k++) {
									float check3 = tempList [i].x;
									if (tempList [k].x == check3 + 2) {
										for (int l = 0; l < tempList.Count; l++) {
											float check4 = tempList [i].x;
											if (tempList [l].x == check4 + 3) {
												for (int m = 0; m < tempList.Count; m++) {
													float check5 = tempList [i].x;
													if (tempList [m].x == check5 + 4) {
														// This first pass needs a shared y and adds straight
														// flushes without checking the table.
														float check6 = tempList [i].y;
														if (check6 == tempList [j].y) {
															float check7 = tempList [i].y;
															if (check7 == tempList [k].y) {
																float check8 = tempList [i].y;
																if (check8 == tempList [l].y) {
																	float check9 = tempList [i].y;
																	if (check9 == tempList [m].y) {
																		//Straight_Flush
																		copyValue = new List<Vector3> ();
																		copyValue.Add (tempList [i]);
																		copyValue.Add (tempList [j]);
																		copyValue.Add (tempList [k]);
																		copyValue.Add (tempList [l]);
																		copyValue.Add (tempList [m]);
																		tempHandList.Add (new List<Vector3> (copyValue));
																		copyValue.Clear ();
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (j >= tempList.Count - 1 && !Straight_Flush) {
								Straight_Flush = true;
								break;
							}
						}
					}
					break;
				case "9":
					break;
				case "10":
					break;
				case "11":
					break;
				case "12":
					bool Straight_Flush_2 = false;
					while (!Straight_Flush_2) {
						for (int ii = 0; ii < tempList.Count; ii++) {
							if (tempList [ii].x == 13) {
								for (int j = 0; j < tempList.Count; j++) {
									if (tempList [j].x == 1) {
										for (int k = 0; k < tempList.Count; k++) {
											if (tempList [k].x == 2) {
												for (int l = 0; l < tempList.Count; l++) {
													if (tempList [l].x == 3) {
														//Straight_Flush
														if (tempList [i].y == tempList [ii].y) {
															if (tempList [i].y == tempList [j].y) {
																if (tempList [i].y == tempList [k].y) {
																	if (tempList [i].y == tempList [l].y) {
																		copyValue = new List<Vector3> ();
																		copyValue.Add (tempList [j]);
																		copyValue.Add (tempList [k]);
																		copyValue.Add (tempList [l]);
																		copyValue.Add (tempList [i]);
																		copyValue.Add (tempList [ii]);
																		tempHandList.Add (new List<Vector3> (copyValue));
																		copyValue.Clear ();
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (ii >= tempList.Count - 1 && !Straight_Flush_2) {
								Straight_Flush_2 = true;
								break;
							}
						}
					}
					break;
				case "13":
					bool Straight_Flush_3 = false;
					while (!Straight_Flush_3) {
						for (int j = 0; j < tempList.Count; j++) {
							if (tempList [j].x == 1) {
								for (int k = 0; k < tempList.Count; k++) {
									if (tempList [k].x == 2) {
										for (int l = 0; l < tempList.Count; l++) {
											if (tempList [l].x == 3) {
												for (int m = 0; m < tempList.Count; m++) {
													if (tempList [m].x == 4) {
														//Straight_Flush
														if (tempList [i].y == tempList [j].y) {
															if (tempList [i].y == tempList [k].y) {
																if (tempList [i].y == tempList [l].y) {
																	if (tempList [i].y == tempList [m].y) {
																		copyValue = new List<Vector3> ();
																		copyValue.Add (tempList [j]);
																		copyValue.Add (tempList [k]);
																		copyValue.Add (tempList [l]);
																		copyValue.Add (tempList [m]);
																		copyValue.Add (tempList [i]);
																		tempHandList.Add (new List<Vector3> (copyValue));
																		copyValue.Clear ();
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (j >= tempList.Count - 1 && !Straight_Flush_3) {
								Straight_Flush_3 = true;
								break;
							}
						}
					}
					break;
				}
				// The four-of-a-kind window is i to i+3, as in kind 2.
				if (i < tempList.Count - 3 && i >= 0) {
					float sett = tempList [i].x;
					float sett1 = tempList [i + 1].x;
					float sett2 = tempList [i + 2].x;
					float sett3 = tempList [i + 3].x;
					if (HasFourOfAKind (sett, sett1, sett2, sett3)) {
						for (int ii = 0; ii < tempList.Count; ii++) {
							float setj = tempList [ii].x;
							if (setj != tempList [i].x) {
								switch (difficulty.ToString ()) {
								default:
									copyValue = new List<Vector3> ();
									copyValue.Add (tempList [i]);
									copyValue.Add (tempList [i + 1]);
									copyValue.Add (tempList [i + 2]);
									copyValue.Add (tempList [i + 3]);
									copyValue.Add (tempList [ii]);
									tempHandList.Add (new List<Vector3> (copyValue));
									copyValue.Clear ();
									break;
								// Hard differs here from kinds 2, 3 and 5: a quad other than 12 or
								// 13 is offered once any sim deck has fewer than 5 cards. A deck
								// of exactly 5 cards allows the quad in kind 2 but not here.
								case "Hard":
									if (tempList [i].x != 13) {
										if (tempList [i].x != 12) {
											if (sim_Cpu_1_Deck_List.Count < 5 || sim_Cpu_2_Deck_List.Count < 5 || sim_Cpu_3_Deck_List.Count < 5 || sim_Cpu_4_Deck_List.Count < 5) {
												copyValue = new List<Vector3> ();
												copyValue.Add (tempList [i]);
												copyValue.Add (tempList [i + 1]);
												copyValue.Add (tempList [i + 2]);
												copyValue.Add (tempList [i + 3]);
												copyValue.Add (tempList [ii]);
												tempHandList.Add (new List<Vector3> (copyValue));
												copyValue.Clear ();
											}
										}
									}
									break;
								}
							}
						}
					}
				}
				// A second pass over the same starting cards looks for runs with no y test. The
				// highest card of each run is compared with the table.
				switch (tempList [i].x.ToString ()) {
				default:
					bool Straight_Flush_4 = false;
					while (!Straight_Flush_4) {
						for (int j = 0; j < tempList.Count; j++) {
							float check2 = tempList [i].x;
							if (tempList [j].x == check2 + 1) {
								for (int k = 0; k < tempList.Count; k++) {
									float check3 = tempList [i].x;
									if (tempList [k].x == check3 + 2) {
										for (int l = 0; l < tempList.Count; l++) {
											float check4 = tempList [i].x;
											if (tempList [l].x == check4 + 3) {
												for (int m = 0; m < tempList.Count; m++) {
													float check5 = tempList [i].x;
													if (tempList [m].x == check5 + 4) {
														// Card m has x+4, the top of the run. Example: with
														// w at 9 and z at 2, a run ending in (9, 3)
														// qualifies, one ending in (9, 1) does not, and any
														// run ending above 9 does.
														if (tempList [m].x >= tempCurrentTableHands.w) {
															// A straight flush from the first pass that also
															// beats the table is stored a second time here.
															if (tempList [m].x > tempCurrentTableHands.w) {
																copyValue = new List<Vector3> ();
																copyValue.Add (tempList [i]);
																copyValue.Add (tempList [j]);
																copyValue.Add (tempList [k]);
																copyValue.Add (tempList [l]);
																copyValue.Add (tempList [m]);
																tempHandList.Add (new List<Vector3> (copyValue));
																copyValue.Clear ();
															} else if (tempList [m].x == tempCurrentTableHands.w) {
																if (tempList [m].y > tempCurrentTableHands.z) {
																	copyValue = new List<Vector3> ();
																	copyValue.Add (tempList [i]);
																	copyValue.Add (tempList [j]);
																	copyValue.Add (tempList [k]);
																	copyValue.Add (tempList [l]);
																	copyValue.Add (tempList [m]);
																	tempHandList.Add (new List<Vector3> (copyValue));
																	copyValue.Clear ();
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (j >= tempList.Count - 1 && !Straight_Flush_4) {
								Straight_Flush_4 = true;
								break;
							}
						}
					}
					break;
				case "9":
					break;
				case "10":
					break;
				case "11":
					break;
				// For the 12 start, card l (x 3) is the card compared with w and z.
				case "12":
					bool Straight_Flush_5 = false;
					while (!Straight_Flush_5) {
						for (int ii = 0; ii < tempList.Count; ii++) {
							if (tempList [ii].x == 13) {
								for (int j = 0; j < tempList.Count; j++) {
									if (tempList [j].x == 1) {
										for (int k = 0; k < tempList.Count; k++) {
											if (tempList [k].x == 2) {
												for (int l = 0; l < tempList.Count; l++) {
													if (tempList [l].x == 3) {
														//Straight_Flush
														if (tempList [l].x >= tempCurrentTableHands.w) {
															if (tempList [l].x > tempCurrentTableHands.w) {
																copyValue = new List<Vector3> ();
																copyValue.Add (tempList [i]);
																copyValue.Add (tempList [ii]);
																copyValue.Add (tempList [j]);
																copyValue.Add (tempList [k]);
																copyValue.Add (tempList [l]);
																tempHandList.Add (new List<Vector3> (copyValue));
																copyValue.Clear ();
															} else if (tempList [l].x == tempCurrentTableHands.w) {
																if (tempList [l].y > tempCurrentTableHands.z) {
																	copyValue = new List<Vector3> ();
																	copyValue.Add (tempList [i]);
																	copyValue.Add (tempList [ii]);
																	copyValue.Add (tempList [j]);
																	copyValue.Add (tempList [k]);
																	copyValue.Add (tempList [l]);
																	tempHandList.Add (new List<Vector3> (copyValue));
																	copyValue.Clear ();
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (ii >= tempList.Count - 1 && !Straight_Flush_5) {
								Straight_Flush_5 = true;
								break;
							}
						}
					}
					break;
				// For the 13 start, card i (x 13) is the card compared with w and z.
				case "13":
					bool Straight_Flush_6 = false;
					while (!Straight_Flush_6) {
						for (int j = 0; j < tempList.Count; j++) {
							if (tempList [j].x == 1) {
								for (int k = 0; k < tempList.Count; k++) {
									if (tempList [k].x == 2) {
										for (int l = 0; l < tempList.Count; l++) {
											if (tempList [l].x == 3) {
												for (int m = 0; m < tempList.Count; m++) {
													if (tempList [m].x == 4) {
														//Straight_Flush
														if (tempList [i].x >= tempCurrentTableHands.w) {
															if (tempList [i].x > tempCurrentTableHands.w) {
																copyValue = new List<Vector3> ();
																copyValue.Add (tempList [i]);
																copyValue.Add (tempList [j]);
																copyValue.Add (tempList [k]);
																copyValue.Add (tempList [l]);
																copyValue.Add (tempList [m]);
																tempHandList.Add (new List<Vector3> (copyValue));
																copyValue.Clear ();
															} else if (tempList [i].x == tempCurrentTableHands.w) {
																if (tempList [i].y > tempCurrentTableHands.z) {
																	copyValue = new List<Vector3> ();
																	copyValue.Add (tempList [i]);
																	copyValue.Add (tempList [j]);
																	copyValue.Add (tempList [k]);
																	copyValue.Add (tempList [l]);
																	copyValue.Add (tempList [m]);
																	tempHandList.Add (new List<Vector3> (copyValue));
																	copyValue.Clear ();
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (j >= tempList.Count - 1 && !Straight_Flush_6) {
								Straight_Flush_6 = true;
								break;
							}
						}
					}
					break;
				}
			}
			List<float> tempFloat = new List<float> ();
			List<Vector3> tempFloatVector3 = new List<Vector3> ();
			if (tempHandList.Count > 0) {
				randomHands = 0;
				List<Vector3> tempListForSorting = new List<Vector3> ();
				for (int i = 0; i < tempHandList.Count; i++) {
					tempListForSorting.Add (tempHandList [i] [0]);
				}
				tempListForSorting.Sort (delegate(Vector3 x, Vector3 y) {
					return y.CompareTo (x);
				});
				// On draws below 50, the candidate whose first card sorts highest is played;
				// otherwise one is picked evenly.
				int powerRandom = UnityEngine.Random.Range(0,100);
				if(powerRandom < 50){
					for (int i = 0; i < tempHandList.Count; i++) {
						if (tempHandList [i] [0] == tempListForSorting [0]) {
							randomHands = i;
							break;
						}
					}
				} else if(powerRandom >= 50){
					randomHands = UnityEngine.Random.Range (0, tempHandList.Count);
				}
				for (int i = 0; i < tempHandList.Count; i++) {
					if (tempHandList [i].Count >= 13) {
						randomHands = i;
					}
				}
				tempHandList[randomHands].Sort(delegate(Vector3 x, Vector3 y) {
					return y.CompareTo(x);
				});
				currentCPUSelection.Clear ();
				for (int i = 0; i < tempHandList[randomHands].Count; i++) {
					for (int j = 0; j < tempList.Count; j++) {
						if (tempHandList [randomHands] [i].z == tempList [j].z) {
							currentCPUSelection.Add (tempList [j]);
						}
					}
				}
				SimHandsCheck (currentCPUSelection, currentCPUSelection);
				tempCurrentTableHands = currentHands;
				SimResultCheck(currentCPUSelection, tempList, tempOrder, tempCurrentTableHands);
				for (int i = 0; i < tempHandList[randomHands].Count; i++) {
					for (int k = 0; k < tempList.Count; k++) {
						if (tempList [k] == tempHandList [randomHands] [i]) {
							tempFloat.Add (tempList [k].z);
							tempFloatVector3.Add (tempList [k]);
						}
					}
				}
				foreach (float floatz in tempFloat) {
					for (int m = 0; m < tempList.Count; m++) {
						if (tempList [m].z == floatz) {
							tempList.Remove (tempList [m]);
						}
					}
				}
				foreach (Vector3 rem in tempFloatVector3) {
					if (tempList.Contains (rem) == true) {
						tempList.Remove (rem);
					}
				}
				tempHandList [randomHands].Clear ();
				tempHandList.Clear ();
				currentCPUSelection.Clear ();

				tempList.Sort (delegate(Vector3 x, Vector3 y) {
					return y.CompareTo (x);
				});
				switch (type) {
				case "Top":
					Sort_Sim_CPU_2_Cards ();
					break;
				case "Left":
					Sort_Sim_CPU_1_Cards ();
					break;
				case "Right":
					Sort_Sim_CPU_3_Cards ();
					break;
				case "Bottom":
					Sort_Sim_CPU_4_Cards ();
					break;
				}
				SimHandsCheck (tempList, currentCPUSelection);
				switch (tempOrder) {
				case HandOrder.West:
					tempCurrentOrder = HandOrder.West;
					tempOrder = HandOrder.South;
					break;
				case HandOrder.North:
					tempCurrentOrder = HandOrder.North;
					tempOrder = HandOrder.West;
					break;
				case HandOrder.East:
					tempCurrentOrder = HandOrder.East;
					tempOrder = HandOrder.North;
					break;
				case HandOrder.South:
					tempCurrentOrder = HandOrder.South;
					tempOrder = HandOrder.East;
					break;
				}
			} else {
				// The pass arm resets the table only after the other seats have all passed, as in
				// kind 1.
				switch(tempOrder){
				case HandOrder.West:
					if(tempCurrentOrder == HandOrder.South){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.South;
					break;
				case HandOrder.North:
					if(tempCurrentOrder == HandOrder.West){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.West;
					break;
				case HandOrder.East:
					if(tempCurrentOrder == HandOrder.North){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.North;
					break;
				case HandOrder.South:
					if(tempCurrentOrder == HandOrder.East){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.East;
					break;
				}
			}
		} else if (tempCurrentTableHands.x == 5) {
			for (int i = 0; i < tempList.Count; i++) {
				switch (tempList [i].x.ToString ()) {
				default:
					bool Straight_Flush = false;
					while (!Straight_Flush) {
						for (int j = 0; j < tempList.Count; j++) {
							Vector3 sett = tempList [j];
							float sett1 = tempList [i].x;
							if (sett.x == sett1 + 1) {
								for (int k = 0; k < tempList.Count; k++) {
									Vector3 sett2 = tempList [k];
									float sett3 = tempList [i].x;
									if (sett2.x == sett3 + 2) {
										for (int l = 0; l < tempList.Count; l++) {
											Vector3 sett4 = tempList [l];
											float sett5 = tempList [i].x;
											if (sett4.x == sett5 + 3) {
												for (int m = 0; m < tempList.Count; m++) {
													Vector3 sett6 = tempList [m];
													float sett7 = tempList [i].x;
													if (sett6.x == sett7 + 4) {
														Vector3 sett8 = tempList [i];
														float sett9 = sett8.y;
														Vector3 sett10 = tempList [j];
														if (sett9 == sett10.y) {
															Vector3 sett11 = tempList [i];
															float sett12 = sett11.y;
															Vector3 sett13 = tempList [k];
															if (sett12 == sett13.y) {
																Vector3 sett14 = tempList [i];
																float sett15 = sett14.y;
																Vector3 sett16 = tempList [l];
																if (sett15 == sett16.y) {
																	Vector3 sett17 = tempList [i];
																	float sett18 = sett17.y;
																	Vector3 sett19 = tempList [m];
																	if (sett18 == sett19.y) {
																		//Straight_Flush
																		copyValue = new List<Vector3> ();
																		copyValue.Add (tempList [i]);
																		copyValue.Add (tempList [j]);
																		copyValue.Add (tempList [k]);
																		copyValue.Add (tempList [l]);
																		copyValue.Add (tempList [m]);
																		tempHandList.Add (new List<Vector3> (copyValue));
																		copyValue.Clear ();
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (j >= tempList.Count - 1 && !Straight_Flush) {
								Straight_Flush = true;
								break;
							}
						}
					}
					break;
				case "9":
					break;
				case "10":
					break;
				case "11":
					break;
				case "12":
					bool Straight_Flush_2 = false;
					while (!Straight_Flush_2) {
						for (int ii = 0; ii < tempList.Count; ii++) {
							Vector3 sett = tempList [ii];
							if (sett.x == 13) {
								for (int j = 0; j < tempList.Count; j++) {
									Vector3 sett1 = tempList [j];
									if (sett1.x == 1) {
										for (int k = 0; k < tempList.Count; k++) {
											Vector3 sett2 = tempList [k];
											if (sett2.x == 2) {
												for (int l = 0; l < tempList.Count; l++) {
													Vector3 sett3 = tempList [l];
													if (sett3.x == 3) {
														//Straight_Flush
														Vector3 sett4 = tempList [i];
														float sett5 = sett4.y;
														Vector3 sett6 = tempList [ii];
														if (sett5 == sett6.y) {
															Vector3 sett7 = tempList [i];
															float sett8 = sett7.y;
															Vector3 sett9 = tempList [j];
															if (sett8 == sett9.y) {
																Vector3 sett10 = tempList [i];
																float sett11 = sett10.y;
																Vector3 sett12 = tempList [k];
																if (sett11 == sett12.y) {
																	Vector3 sett13 = tempList [i];
																	float sett14 = sett13.y;
																	Vector3 sett15 = tempList [l];
																	if (sett14 == sett15.y) {
																		copyValue = new List<Vector3> ();
																		copyValue.Add (tempList [j]);
																		copyValue.Add (tempList [k]);
																		copyValue.Add (tempList [l]);
																		copyValue.Add (tempList [i]);
																		copyValue.Add (tempList [ii]);
																		tempHandList.Add (new List<Vector3> (copyValue));
																		copyValue.Clear ();
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (ii >= tempList.Count - 1 && !Straight_Flush_2) {
								Straight_Flush_2 = true;
								break;
							}
						}
					}
					break;
				case "13":
					bool Straight_Flush_3 = false;
					while (!Straight_Flush_3) {
						for (int j = 0; j < tempList.Count; j++) {
							Vector3 sett = tempList [j];
							if (sett.x == 1) {
								for (int k = 0; k < tempList.Count; k++) {
									Vector3 sett1 = tempList [k];
									if (sett1.x == 2) {
										for (int l = 0; l < tempList.Count; l++) {
											Vector3 sett2 = tempList [l];
											if (sett2.x == 3) {
												for (int m = 0; m < tempList.Count; m++) {
													Vector3 sett3 = tempList [m];
													if (sett3.x == 4) {
														//Straight_Flush
														Vector3 sett4 = tempList [i];
														float sett5 = sett4.y;
														Vector3 sett6 = tempList [j];
														if (sett5 == sett6.y) {
															Vector3 sett7 = tempList [i];
															float sett8 = sett7.y;
															Vector3 sett9 = tempList [k];
															if (sett8 == sett9.y) {
																Vector3 sett10 = tempList [i];
																float sett11 = sett10.y;
																Vector3 sett12 = tempList [l];
																if (sett11 == sett12.y) {
																	Vector3 sett13 = tempList [i];
																	float sett14 = sett13.y;
																	Vector3 sett15 = tempList [m];
																	if (sett14 == sett15.y) {
																		copyValue = new List<Vector3> ();
																		copyValue.Add (tempList [j]);
																		copyValue.Add (tempList [k]);
																		copyValue.Add (tempList [l]);
																		copyValue.Add (tempList [m]);
																		copyValue.Add (tempList [i]);
																		tempHandList.Add (new List<Vector3> (copyValue));
																		copyValue.Clear ();
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (j >= tempList.Count - 1 && !Straight_Flush_3) {
								Straight_Flush_3 = true;
								break;
							}
						}
					}
					break;
				}
				// Four of a kind with a kicker follows the kind 2 rules, including the Hard deck
				// test.
				if (i < tempList.Count - 3 && i >= 0) {
					Vector3 sett = tempList [i];
					float sett1 = sett.x;
					Vector3 sett2 = tempList [i + 1];
					float sett3 = sett2.x;
					Vector3 sett4 = tempList [i + 2];
					float sett5 = sett4.x;
					Vector3 sett6 = tempList [i + 3];
					if (HasFourOfAKind (sett1, sett3, sett5, sett6.x)) {
						for (int ii = 0; ii < tempList.Count; ii++) {
							Vector3 sett7 = tempList [ii];
							float sett8 = sett7.x;
							Vector3 sett9 = tempList [i];
							if (sett8 != sett9.x) {
								switch (difficulty.ToString ()) {
								default:
									copyValue = new List<Vector3> ();
									copyValue.Add (tempList [i]);
									copyValue.Add (tempList [i + 1]);
									copyValue.Add (tempList [i + 2]);
									copyValue.Add (tempList [i + 3]);
									copyValue.Add (tempList [ii]);
									tempHandList.Add (new List<Vector3> (copyValue));
									copyValue.Clear ();
									break;
								// Under Hard, while all four sim decks have more than 5 cards, no
								// quad is offered.
								case "Hard":
									if (tempHandList.Count >= 0 && tempList.Count >= 5) {
										if (sim_Cpu_1_Deck_List.Count > 5 && sim_Cpu_2_Deck_List.Count > 5 && sim_Cpu_3_Deck_List.Count > 5 && sim_Cpu_4_Deck_List.Count > 5) {
											
										} else {
											Vector3 sett10 = tempList [i];
											float sett11 = sett10.x;
											if (sett11 != 13) {
												Vector3 sett12 = tempList [i];
												float sett13 = sett12.x;
												if (sett13 != 12) {
													copyValue = new List<Vector3> ();
													copyValue.Add (tempList [i]);
													copyValue.Add (tempList [i + 1]);
													copyValue.Add (tempList [i + 2]);
													copyValue.Add (tempList [i + 3]);
													copyValue.Add (tempList [ii]);
													tempHandList.Add (new List<Vector3> (copyValue));
													copyValue.Clear ();
												}
											}
										}
									}
									break;
								}
							}
						}
					}
				}
				// The triple window starts at i only. Four cards of one x give two windows, at the
				// first and the second of them.
				if( i < tempList.Count - 2 && i >= 0){
					Vector3 sett = tempList [i];
					float sett1 = sett.x;
					Vector3 sett2 = tempList [i + 1];
					float sett3 = sett2.x;
					Vector3 sett4 = tempList [i + 2];
					if (HasThreeOfAKind (sett1, sett3, sett4.x)) {
						Vector3 sett5 = tempList [i];
						// The triple must be strictly above tempCurrentTableHands.y. The pair's x
						// is not compared with the table.
						if (sett5.x > tempCurrentTableHands.y) {
							// Any neighbouring pair of a different rank can complete the house,
							// added the Hard way under every difficulty.
							for (int ii = 0; ii < tempList.Count; ii++) {
								// ii stops one place short of the end so that ii+1 exists.
								if (ii != tempList.Count - 1) {
									Vector3 sett6 = tempList [ii];
									float sett7 = sett6.x;
									Vector3 sett8 = tempList [i];
									if (sett7 != sett8.x) {
										Vector3 sett9 = tempList [ii];
										float sett10 = sett9.x;
										Vector3 sett11 = tempList [ii + 1];
										if (HasPair (sett10, sett11.x)) {
											switch (difficulty.ToString ()) {
											default:
											case "Hard":
												Vector3 sett17 = tempList [i];
												float sett18 = sett17.x;
												Vector3 sett19 = tempList [ii];
												// The 13 and 12 rules apply when either the triple
												// or the pair has that x. Like pairs in kind 2, they
												// wait for an empty candidate list.
												if (sett18 == 13 || sett19.x == 13) {
													if (tempHandList.Count == 0) {
														if (sim_Cpu_1_Deck_List.Count > 2 && sim_Cpu_2_Deck_List.Count > 2 && sim_Cpu_3_Deck_List.Count > 2 && sim_Cpu_4_Deck_List.Count > 2) {
															if (UnityEngine.Random.Range (0, 100) > hold_Big2_Chance) {
																copyValue = new List<Vector3> ();
																copyValue.Add (tempList [ii]);
																copyValue.Add (tempList [ii + 1]);
																copyValue.Add (tempList [i]);
																copyValue.Add (tempList [i + 1]);
																copyValue.Add (tempList [i + 2]);
																tempHandList.Add (new List<Vector3> (copyValue));
																copyValue.Clear ();
															}
														} else {
															// Once a deck is low, a draw above 10 offers the set
															// 89 times in 100.
															if (UnityEngine.Random.Range (0, 100) > 10) {
																copyValue = new List<Vector3> ();
																copyValue.Add (tempList [ii]);
																copyValue.Add (tempList [ii + 1]);
																copyValue.Add (tempList [i]);
																copyValue.Add (tempList [i + 1]);
																copyValue.Add (tempList [i + 2]);
																tempHandList.Add (new List<Vector3> (copyValue));
																copyValue.Clear ();
															}
														}
													}
												} else {
													Vector3 sett12 = tempList [i];
													float sett13 = sett12.x;
													Vector3 sett14 = tempList [ii];
													if (sett13 == 12 || sett14.x == 12) {
														if (tempHandList.Count == 0) {
															if (sim_Cpu_1_Deck_List.Count > 2 && sim_Cpu_2_Deck_List.Count > 2 && sim_Cpu_3_Deck_List.Count > 2 && sim_Cpu_4_Deck_List.Count > 2) {
																if (UnityEngine.Random.Range (0, 100) >= 50) {
																	copyValue = new List<Vector3> ();
																	copyValue.Add (tempList [ii]);
																	copyValue.Add (tempList [ii + 1]);
																	copyValue.Add (tempList [i]);
																	copyValue.Add (tempList [i + 1]);
																	copyValue.Add (tempList [i + 2]);
																	tempHandList.Add (new List<Vector3> (copyValue));
																	copyValue.Clear ();
																}
															} else {
																copyValue = new List<Vector3> ();
																copyValue.Add (tempList [ii]);
																copyValue.Add (tempList [ii + 1]);
																copyValue.Add (tempList [i]);
																copyValue.Add (tempList [i + 1]);
																copyValue.Add (tempList [i + 2]);
																tempHandList.Add (new List<Vector3> (copyValue));
																copyValue.Clear ();
															}
														}
													} else {
														copyValue = new List<Vector3> ();
														copyValue.Add (tempList [ii]);
														copyValue.Add (tempList [ii + 1]);
														copyValue.Add (tempList [i]);
														copyValue.Add (tempList [i + 1]);
														copyValue.Add (tempList [i + 2]);
														tempHandList.Add (new List<Vector3> (copyValue));
														copyValue.Clear ();
													}
												}
												break;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			List<float> tempFloat = new List<float> ();
			List<Vector3> tempFloatVector3 = new List<Vector3> ();
			// Each triple-and-pair set lists the pair first. So the bias toward the highest first
			// card favours a high pair, not a high triple.
			if (tempHandList.Count > 0) {
				randomHands = 0;
				List<Vector3> tempListForSorting = new List<Vector3> ();
				for (int i = 0; i < tempHandList.Count; i++) {
					tempListForSorting.Add (tempHandList [i] [0]);
				}
				tempListForSorting.Sort (delegate(Vector3 x, Vector3 y) {
					return y.CompareTo (x);
				});
				int powerRandom = UnityEngine.Random.Range(0,100);
				if(powerRandom < 50){
					for (int i = 0; i < tempHandList.Count; i++) {
						if (tempHandList [i] [0] == tempListForSorting [0]) {
							randomHands = i;
							break;
						}
					}
				} else if(powerRandom >= 50){
					randomHands = UnityEngine.Random.Range (0, tempHandList.Count);
				}
				for (int i = 0; i < tempHandList.Count; i++) {
					if (tempHandList [i].Count >= 13) {
						randomHands = i;
					}
				}
				tempHandList[randomHands].Sort(delegate(Vector3 x, Vector3 y) {
					return y.CompareTo(x);
				});
				currentCPUSelection.Clear ();
				for (int i = 0; i < tempHandList[randomHands].Count; i++) {
					for (int j = 0; j < tempList.Count; j++) {
						if (tempHandList [randomHands] [i].z == tempList [j].z) {
							currentCPUSelection.Add (tempList [j]);
						}
					}
				}
				SimHandsCheck (currentCPUSelection, currentCPUSelection);
				tempCurrentTableHands = currentHands;
				SimResultCheck(currentCPUSelection, tempList, tempOrder, tempCurrentTableHands);
				for (int i = 0; i < tempHandList[randomHands].Count; i++) {
					for (int k = 0; k < tempList.Count; k++) {
						if (tempList [k] == tempHandList [randomHands] [i]) {
							tempFloat.Add (tempList [k].z);
							tempFloatVector3.Add (tempList [k]);
						}
					}
				}
				foreach (float floatz in tempFloat) {
					for (int m = 0; m < tempList.Count; m++) {
						if (tempList [m].z == floatz) {
							tempList.Remove (tempList [m]);
						}
					}
				}
				foreach (Vector3 rem in tempFloatVector3) {
					if (tempList.Contains (rem) == true) {
						tempList.Remove (rem);
					}
				}
				tempHandList [randomHands].Clear ();
				tempHandList.Clear ();
				currentCPUSelection.Clear ();

				tempList.Sort (delegate(Vector3 x, Vector3 y) {
					return y.CompareTo (x);
				});
				switch (type) {
				case "Top":
					Sort_Sim_CPU_2_Cards ();
					break;
				case "Left":
					Sort_Sim_CPU_1_Cards ();
					break;
				case "Right":
					Sort_Sim_CPU_3_Cards ();
					break;
				case "Bottom":
					Sort_Sim_CPU_4_Cards ();
					break;
				}
				SimHandsCheck (tempList, currentCPUSelection);
				switch (tempOrder) {
				case HandOrder.West:
					tempCurrentOrder = HandOrder.West;
					tempOrder = HandOrder.South;
					break;
				case HandOrder.North:
					tempCurrentOrder = HandOrder.North;
					tempOrder = HandOrder.West;
					break;
				case HandOrder.East:
					tempCurrentOrder = HandOrder.East;
					tempOrder = HandOrder.North;
					break;
				case HandOrder.South:
					tempCurrentOrder = HandOrder.South;
					tempOrder = HandOrder.East;
					break;
				}
			} else {
				// Passing follows the same seat rule as the other kinds.
				switch(tempOrder){
				case HandOrder.West:
					if(tempCurrentOrder == HandOrder.South){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.South;
					break;
				case HandOrder.North:
					if(tempCurrentOrder == HandOrder.West){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.West;
					break;
				case HandOrder.East:
					if(tempCurrentOrder == HandOrder.North){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.North;
					break;
				case HandOrder.South:
					if(tempCurrentOrder == HandOrder.East){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.East;
					break;
				}
			}
		} else if (tempCurrentTableHands.x == 6) {
			for (int i = 0; i < tempList.Count; i++) {
				switch (tempList [i].x.ToString ()) {
				default:
					bool Straight_Flush = false;
					while (!Straight_Flush) {
						for (int j = 0; j < tempList.Count; j++) {
							Vector3 sett = tempList [j];
							float sett1 = tempList [i].x;
							if (sett.x == sett1 + 1) {
								for (int k = 0; k < tempList.Count; k++) {
									Vector3 sett2 = tempList [k];
									float sett3 = tempList [i].x;
									if (sett2.x == sett3 + 2) {
										for (int l = 0; l < tempList.Count; l++) {
											Vector3 sett4 = tempList [l];
											float sett5 = tempList [i].x;
											if (sett4.x == sett5 + 3) {
												for (int m = 0; m < tempList.Count; m++) {
													Vector3 sett6 = tempList [m];
													float sett7 = tempList [i].x;
													if (sett6.x == sett7 + 4) {
														Vector3 sett8 = tempList [i];
														float sett9 = sett8.y;
														Vector3 sett10 = tempList [j];
														if (sett9 == sett10.y) {
															Vector3 sett11 = tempList [i];
															float sett12 = sett11.y;
															Vector3 sett13 = tempList [k];
															if (sett12 == sett13.y) {
																Vector3 sett14 = tempList [i];
																float sett15 = sett14.y;
																Vector3 sett16 = tempList [l];
																if (sett15 == sett16.y) {
																	Vector3 sett17 = tempList [i];
																	float sett18 = sett17.y;
																	Vector3 sett19 = tempList [m];
																	if (sett18 == sett19.y) {
																		//Straight_Flush
																		copyValue = new List<Vector3> ();
																		copyValue.Add (tempList [i]);
																		copyValue.Add (tempList [j]);
																		copyValue.Add (tempList [k]);
																		copyValue.Add (tempList [l]);
																		copyValue.Add (tempList [m]);
																		tempHandList.Add (new List<Vector3> (copyValue));
																		copyValue.Clear ();
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (j >= tempList.Count - 1 && !Straight_Flush) {
								Straight_Flush = true;
								break;
							}
						}
					}
					break;
				case "9":
					break;
				case "10":
					break;
				case "11":
					break;
				case "12":
					bool Straight_Flush_2 = false;
					while (!Straight_Flush_2) {
						for (int ii = 0; ii < tempList.Count; ii++) {
							Vector3 sett = tempList [ii];
							if (sett.x == 13) {
								for (int j = 0; j < tempList.Count; j++) {
									Vector3 sett1 = tempList [j];
									if (sett1.x == 1) {
										for (int k = 0; k < tempList.Count; k++) {
											Vector3 sett2 = tempList [k];
											if (sett2.x == 2) {
												for (int l = 0; l < tempList.Count; l++) {
													Vector3 sett3 = tempList [l];
													if (sett3.x == 3) {
														//Straight_Flush
														Vector3 sett4 = tempList [i];
														float sett5 = sett4.y;
														Vector3 sett6 = tempList [ii];
														if (sett5 == sett6.y) {
															Vector3 sett7 = tempList [i];
															float sett8 = sett7.y;
															Vector3 sett9 = tempList [j];
															if (sett8 == sett9.y) {
																Vector3 sett10 = tempList [i];
																float sett11 = sett10.y;
																Vector3 sett12 = tempList [k];
																if (sett11 == sett12.y) {
																	Vector3 sett13 = tempList [i];
																	float sett14 = sett13.y;
																	Vector3 sett15 = tempList [l];
																	if (sett14 == sett15.y) {
																		copyValue = new List<Vector3> ();
																		copyValue.Add (tempList [j]);
																		copyValue.Add (tempList [k]);
																		copyValue.Add (tempList [l]);
																		copyValue.Add (tempList [i]);
																		copyValue.Add (tempList [ii]);
																		tempHandList.Add (new List<Vector3> (copyValue));
																		copyValue.Clear ();
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (ii >= tempList.Count - 1 && !Straight_Flush_2) {
								Straight_Flush_2 = true;
								break;
							}
						}
					}
					break;
				case "13":
					bool Straight_Flush_3 = false;
					while (!Straight_Flush_3) {
						for (int j = 0; j < tempList.Count; j++) {
							Vector3 sett = tempList [j];
							if (sett.x == 1) {
								for (int k = 0; k < tempList.Count; k++) {
									Vector3 sett1 = tempList [k];
									if (sett1.x == 2) {
										for (int l = 0; l < tempList.Count; l++) {
											Vector3 sett2 = tempList [l];
											if (sett2.x == 3) {
												for (int m = 0; m < tempList.Count; m++) {
													Vector3 sett3 = tempList [m];
													if (sett3.x == 4) {
														//Straight_Flush
														Vector3 sett4 = tempList [i];
														float sett5 = sett4.y;
														Vector3 sett6 = tempList [j];
														if (sett5 == sett6.y) {
															Vector3 sett7 = tempList [i];
															float sett8 = sett7.y;
															Vector3 sett9 = tempList [k];
															if (sett8 == sett9.y) {
																Vector3 sett10 = tempList [i];
																float sett11 = sett10.y;
																Vector3 sett12 = tempList [l];
																if (sett11 == sett12.y) {
																	Vector3 sett13 = tempList [i];
																	float sett14 = sett13.y;
																	Vector3 sett15 = tempList [m];
																	if (sett14 == sett15.y) {
																		copyValue = new List<Vector3> ();
																		copyValue.Add (tempList [j]);
																		copyValue.Add (tempList [k]);
																		copyValue.Add (tempList [l]);
																		copyValue.Add (tempList [m]);
																		copyValue.Add (tempList [i]);
																		tempHandList.Add (new List<Vector3> (copyValue));
																		copyValue.Clear ();
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (j >= tempList.Count - 1 && !Straight_Flush_3) {
								Straight_Flush_3 = true;
								break;
							}
						}
					}
					break;
				}
				// A four of a kind may start at any i, as in the other table kinds.
				if (i < tempList.Count - 3 && i >= 0) {
					Vector3 sett = tempList [i];
					float sett1 = sett.x;
					Vector3 sett2 = tempList [i + 1];
					float sett3 = sett2.x;
					Vector3 sett4 = tempList [i + 2];
					float sett5 = sett4.x;
					Vector3 sett6 = tempList [i + 3];
					if (HasFourOfAKind (sett1, sett3, sett5, sett6.x)) {
						Vector3 sett10 = tempList [i];
						// Strictly above: a quad of equal x is not offered.
						if (sett10.x > tempCurrentTableHands.y) {
							for (int ii = 0; ii < tempList.Count; ii++) {
								Vector3 sett7 = tempList [ii];
								float sett8 = sett7.x;
								Vector3 sett9 = tempList [i];
								if (sett8 != sett9.x) {
									copyValue = new List<Vector3> ();
									copyValue.Add (tempList [i]);
									copyValue.Add (tempList [i + 1]);
									copyValue.Add (tempList [i + 2]);
									copyValue.Add (tempList [i + 3]);
									copyValue.Add (tempList [ii]);
									tempHandList.Add (new List<Vector3> (copyValue));
									copyValue.Clear ();
								}
							}
						}
					}
				}
			}
			List<float> tempFloat = new List<float> ();
			List<Vector3> tempFloatVector3 = new List<Vector3> ();
			if (tempHandList.Count > 0) {
				randomHands = 0;
				List<Vector3> tempListForSorting = new List<Vector3> ();
				for (int i = 0; i < tempHandList.Count; i++) {
					// Straight flush sets start with card i or, for the wrap runs, with the 1.
					// Quad sets start with a quad card.
					tempListForSorting.Add (tempHandList [i] [0]);
				}
				tempListForSorting.Sort (delegate(Vector3 x, Vector3 y) {
					return y.CompareTo (x);
				});
				int powerRandom = UnityEngine.Random.Range(0,100);
				if(powerRandom < 50){
					for (int i = 0; i < tempHandList.Count; i++) {
						if (tempHandList [i] [0] == tempListForSorting [0]) {
							randomHands = i;
							break;
						}
					}
				} else if(powerRandom >= 50){
					randomHands = UnityEngine.Random.Range (0, tempHandList.Count);
				}
				for (int i = 0; i < tempHandList.Count; i++) {
					if (tempHandList [i].Count >= 13) {
						randomHands = i;
					}
				}
				tempHandList[randomHands].Sort(delegate(Vector3 x, Vector3 y) {
					return y.CompareTo(x);
				});
				currentCPUSelection.Clear ();
				for (int i = 0; i < tempHandList[randomHands].Count; i++) {
					for (int j = 0; j < tempList.Count; j++) {
						if (tempHandList [randomHands] [i].z == tempList [j].z) {
							currentCPUSelection.Add (tempList [j]);
						}
					}
				}
				SimHandsCheck (currentCPUSelection, currentCPUSelection);
				tempCurrentTableHands = currentHands;
				SimResultCheck(currentCPUSelection, tempList, tempOrder, tempCurrentTableHands);
				for (int i = 0; i < tempHandList[randomHands].Count; i++) {
					for (int k = 0; k < tempList.Count; k++) {
						if (tempList [k] == tempHandList [randomHands] [i]) {
							tempFloat.Add (tempList [k].z);
							tempFloatVector3.Add (tempList [k]);
						}
					}
				}
				foreach (float floatz in tempFloat) {
					for (int m = 0; m < tempList.Count; m++) {
						if (tempList [m].z == floatz) {
							tempList.Remove (tempList [m]);
						}
					}
				}
				foreach (Vector3 rem in tempFloatVector3) {
					if (tempList.Contains (rem) == true) {
						tempList.Remove (rem);
					}
				}
				tempHandList [randomHands].Clear ();
				tempHandList.Clear ();
				currentCPUSelection.Clear ();
				tempList.Sort (delegate(Vector3 x, Vector3 y) {
					return y.CompareTo (x);
				});
				switch (type) {
				case "Top":
					Sort_Sim_CPU_2_Cards ();
					break;
				case "Left":
					Sort_Sim_CPU_1_Cards ();
					break;
				case "Right":
					Sort_Sim_CPU_3_Cards ();
					break;
				case "Bottom":
					Sort_Sim_CPU_4_Cards ();
					break;
				}
				SimHandsCheck (tempList, currentCPUSelection);
				switch (tempOrder) {
				case HandOrder.West:
					tempCurrentOrder = HandOrder.West;
					tempOrder = HandOrder.South;
					break;
				case HandOrder.North:
					tempCurrentOrder = HandOrder.North;
					tempOrder = HandOrder.West;
					break;
				case HandOrder.East:
					tempCurrentOrder = HandOrder.East;
					tempOrder = HandOrder.North;
					break;
				case HandOrder.South:
					tempCurrentOrder = HandOrder.South;
					tempOrder = HandOrder.East;
					break;
				}
			} else {
				// Passing follows the same seat rule as the other kinds.
				switch(tempOrder){
				case HandOrder.West:
					if(tempCurrentOrder == HandOrder.South){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.South;
					break;
				case HandOrder.North:
					if(tempCurrentOrder == HandOrder.West){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.West;
					break;
				case HandOrder.East:
					if(tempCurrentOrder == HandOrder.North){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.North;
					break;
				case HandOrder.South:
					if(tempCurrentOrder == HandOrder.East){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.East;
					break;
				}
			}
		} else if (tempCurrentTableHands.x == 7) {
			for (int i = 0; i < tempList.Count; i++) {
				switch (tempList [i].x.ToString ()) {
				default:
					bool Straight_Flush = false;
					while (!Straight_Flush) {
						for (int j = 0; j < tempList.Count; j++) {
							Vector3 sett = tempList [j];
							float sett1 = tempList [i].x;
							if (sett.x == sett1 + 1) {
								for (int k = 0; k < tempList.Count; k++) {
									Vector3 sett2 = tempList [k];
									float sett3 = tempList [i].x;
									if (sett2.x == sett3 + 2) {
										for (int l = 0; l < tempList.Count; l++) {
											Vector3 sett4 = tempList [l];
											float sett5 = tempList [i].x;
											if (sett4.x == sett5 + 3) {
												for (int m = 0; m < tempList.Count; m++) {
													Vector3 sett6 = tempList [m];
													float sett7 = tempList [i].x;
													if (sett6.x == sett7 + 4) {
														Vector3 sett8 = tempList [i];
														float sett9 = sett8.y;
														Vector3 sett10 = tempList [j];
														if (sett9 == sett10.y) {
															Vector3 sett11 = tempList [i];
															float sett12 = sett11.y;
															Vector3 sett13 = tempList [k];
															if (sett12 == sett13.y) {
																Vector3 sett14 = tempList [i];
																float sett15 = sett14.y;
																Vector3 sett16 = tempList [l];
																if (sett15 == sett16.y) {
																	Vector3 sett17 = tempList [i];
																	float sett18 = sett17.y;
																	Vector3 sett19 = tempList [m];
																	if (sett18 == sett19.y) {
																		//Straight_Flush
																		Vector3 sett20 = tempList [m];
																		// Card m is the top of the run (x+4). The >= test
																		// followed by the > test separates a strict win from
																		// a tie, and a tie needs a y above
																		// tempCurrentTableHands.z.
																		if (sett20.x >= tempCurrentTableHands.w) {
																			Vector3 sett21 = tempList [m];
																			if (sett21.x > tempCurrentTableHands.w) {
																				copyValue = new List<Vector3> ();
																				copyValue.Add (tempList [i]);
																				copyValue.Add (tempList [j]);
																				copyValue.Add (tempList [k]);
																				copyValue.Add (tempList [l]);
																				copyValue.Add (tempList [m]);
																				tempHandList.Add (new List<Vector3> (copyValue));
																				copyValue.Clear ();
																			} else {
																				Vector3 sett22 = tempList [m];
																				if (sett22.x == tempCurrentTableHands.w) {
																					Vector3 sett23 = tempList [m];
																					if (sett23.y > tempCurrentTableHands.z) {
																						copyValue = new List<Vector3> ();
																						copyValue.Add (tempList [i]);
																						copyValue.Add (tempList [j]);
																						copyValue.Add (tempList [k]);
																						copyValue.Add (tempList [l]);
																						copyValue.Add (tempList [m]);
																						tempHandList.Add (new List<Vector3> (copyValue));
																						copyValue.Clear ();
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (j >= tempList.Count - 1 && !Straight_Flush) {
								Straight_Flush = true;
								break;
							}
						}
					}
					break;
				case "9":
					break;
				case "10":
					break;
				case "11":
					break;
				case "12":
					bool Straight_Flush_2 = false;
					while (!Straight_Flush_2) {
						for (int ii = 0; ii < tempList.Count; ii++) {
							Vector3 sett = tempList [ii];
							if (sett.x == 13) {
								for (int j = 0; j < tempList.Count; j++) {
									Vector3 sett1 = tempList [j];
									if (sett1.x == 1) {
										for (int k = 0; k < tempList.Count; k++) {
											Vector3 sett2 = tempList [k];
											if (sett2.x == 2) {
												for (int l = 0; l < tempList.Count; l++) {
													Vector3 sett3 = tempList [l];
													if (sett3.x == 3) {
														//Straight_Flush
														Vector3 sett4 = tempList [i];
														float sett5 = sett4.y;
														Vector3 sett6 = tempList [ii];
														if (sett5 == sett6.y) {
															Vector3 sett7 = tempList [i];
															float sett8 = sett7.y;
															Vector3 sett9 = tempList [j];
															if (sett8 == sett9.y) {
																Vector3 sett10 = tempList [i];
																float sett11 = sett10.y;
																Vector3 sett12 = tempList [k];
																if (sett11 == sett12.y) {
																	Vector3 sett13 = tempList [i];
																	float sett14 = sett13.y;
																	Vector3 sett15 = tempList [l];
																	if (sett14 == sett15.y) {
																		Vector3 sett16 = tempList [l];
																		// For the 12 start, card l (x 3) is compared with w,
																		// and on a tie its y with z.
																		if (sett16.x >= tempCurrentTableHands.w) {
																			Vector3 sett17 = tempList [l];
																			if (sett17.x > tempCurrentTableHands.w) {
																				copyValue = new List<Vector3> ();
																				copyValue.Add (tempList [i]);
																				copyValue.Add (tempList [ii]);
																				copyValue.Add (tempList [j]);
																				copyValue.Add (tempList [k]);
																				copyValue.Add (tempList [l]);
																				tempHandList.Add (new List<Vector3> (copyValue));
																				copyValue.Clear ();
																			} else {
																				Vector3 sett18 = tempList [l];
																				if (sett18.x == tempCurrentTableHands.w) {
																					Vector3 sett19 = tempList [l];
																					if (sett19.y > tempCurrentTableHands.z) {
																						copyValue = new List<Vector3> ();
																						copyValue.Add (tempList [i]);
																						copyValue.Add (tempList [ii]);
																						copyValue.Add (tempList [j]);
																						copyValue.Add (tempList [k]);
																						copyValue.Add (tempList [l]);
																						tempHandList.Add (new List<Vector3> (copyValue));
																						copyValue.Clear ();
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (ii >= tempList.Count - 1 && !Straight_Flush_2) {
								Straight_Flush_2 = true;
								break;
							}
						}
					}
					break;
				case "13":
					bool Straight_Flush_3 = false;
					while (!Straight_Flush_3) {
						for (int j = 0; j < tempList.Count; j++) {
							Vector3 sett = tempList [j];
							if (sett.x == 1) {
								for (int k = 0; k < tempList.Count; k++) {
									Vector3 sett1 = tempList [k];
									if (sett1.x == 2) {
										for (int l = 0; l < tempList.Count; l++) {
											Vector3 sett2 = tempList [l];
											if (sett2.x == 3) {
												for (int m = 0; m < tempList.Count; m++) {
													Vector3 sett3 = tempList [m];
													if (sett3.x == 4) {
														//Straight_Flush
														Vector3 sett4 = tempList [i];
														float sett5 = sett4.y;
														Vector3 sett6 = tempList [j];
														if (sett5 == sett6.y) {
															Vector3 sett7 = tempList [i];
															float sett8 = sett7.y;
															Vector3 sett9 = tempList [k];
															if (sett8 == sett9.y) {
																Vector3 sett10 = tempList [i];
																float sett11 = sett10.y;
																Vector3 sett12 = tempList [l];
																if (sett11 == sett12.y) {
																	Vector3 sett13 = tempList [i];
																	float sett14 = sett13.y;
																	Vector3 sett15 = tempList [m];
																	if (sett14 == sett15.y) {
																		Vector3 sett16 = tempList [i];
																		// For the 13 start, card i (x 13) is compared with
																		// w, and on a tie its y with z.
																		if (sett16.x >= tempCurrentTableHands.w) {
																			Vector3 sett17 = tempList [i];
																			if (sett17.x > tempCurrentTableHands.w) {
																				copyValue = new List<Vector3> ();
																				copyValue.Add (tempList [i]);
																				copyValue.Add (tempList [j]);
																				copyValue.Add (tempList [k]);
																				copyValue.Add (tempList [l]);
																				copyValue.Add (tempList [m]);
																				tempHandList.Add (new List<Vector3> (copyValue));
																				copyValue.Clear ();
																			} else {
																				Vector3 sett18 = tempList [i];
																				if (sett18.x == tempCurrentTableHands.w) {
																					Vector3 sett19 = tempList [i];
																					if (sett19.y > tempCurrentTableHands.z) {
																						copyValue = new List<Vector3> ();
																						copyValue.Add (tempList [i]);
																						copyValue.Add (tempList [j]);
																						copyValue.Add (tempList [k]);
																						copyValue.Add (tempList [l]);
																						copyValue.Add (tempList [m]);
																						tempHandList.Add (new List<Vector3> (copyValue));
																						copyValue.Clear ();
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (j >= tempList.Count - 1 && !Straight_Flush_3) {
								Straight_Flush_3 = true;
								break;
							}
						}
					}
					break;
				}
			}
			List<float> tempFloat = new List<float> ();
			List<Vector3> tempFloatVector3 = new List<Vector3> ();
			if (tempHandList.Count > 0) {
				randomHands = 0;
				List<Vector3> tempListForSorting = new List<Vector3> ();
				for (int i = 0; i < tempHandList.Count; i++) {
					tempListForSorting.Add (tempHandList [i] [0]);
				}
				tempListForSorting.Sort (delegate(Vector3 x, Vector3 y) {
					return y.CompareTo (x);
				});
				// The pick uses the same half-and-half bias as kinds 1 to 6.
				int powerRandom = UnityEngine.Random.Range(0,100);
				if(powerRandom < 50){
					for (int i = 0; i < tempHandList.Count; i++) {
						if (tempHandList [i] [0] == tempListForSorting [0]) {
							randomHands = i;
							break;
						}
					}
				} else if(powerRandom >= 50){
					randomHands = UnityEngine.Random.Range (0, tempHandList.Count);
				}
				for (int i = 0; i < tempHandList.Count; i++) {
					if (tempHandList [i].Count >= 13) {
						randomHands = i;
					}
				}
				tempHandList[randomHands].Sort(delegate(Vector3 x, Vector3 y) {
					return y.CompareTo(x);
				});
				currentCPUSelection.Clear ();
				for (int i = 0; i < tempHandList[randomHands].Count; i++) {
					for (int j = 0; j < tempList.Count; j++) {
						if (tempHandList [randomHands] [i].z == tempList [j].z) {
							currentCPUSelection.Add (tempList [j]);
						}
					}
				}
				SimHandsCheck (currentCPUSelection, currentCPUSelection);
				tempCurrentTableHands = currentHands;
				SimResultCheck(currentCPUSelection, tempList, tempOrder, tempCurrentTableHands);
				for (int i = 0; i < tempHandList[randomHands].Count; i++) {
					for (int k = 0; k < tempList.Count; k++) {
						if (tempList [k] == tempHandList [randomHands] [i]) {
							tempFloat.Add (tempList [k].z);
							tempFloatVector3.Add (tempList [k]);
						}
					}
				}
				foreach (float floatz in tempFloat) {
					for (int m = 0; m < tempList.Count; m++) {
						if (tempList [m].z == floatz) {
							tempList.Remove (tempList [m]);
						}
					}
				}
				foreach (Vector3 rem in tempFloatVector3) {
					if (tempList.Contains (rem) == true) {
						tempList.Remove (rem);
					}
				}
				tempHandList [randomHands].Clear ();
				tempHandList.Clear ();
				currentCPUSelection.Clear ();

				tempList.Sort (delegate(Vector3 x, Vector3 y) {
					return y.CompareTo (x);
				});
				switch (type) {
				case "Top":
					Sort_Sim_CPU_2_Cards ();
					break;
				case "Left":
					Sort_Sim_CPU_1_Cards ();
					break;
				case "Right":
					Sort_Sim_CPU_3_Cards ();
					break;
				case "Bottom":
					Sort_Sim_CPU_4_Cards ();
					break;
				}
				SimHandsCheck (tempList, currentCPUSelection);
				switch (tempOrder) {
				case HandOrder.West:
					tempCurrentOrder = HandOrder.West;
					tempOrder = HandOrder.South;
					break;
				case HandOrder.North:
					tempCurrentOrder = HandOrder.North;
					tempOrder = HandOrder.West;
					break;
				case HandOrder.East:
					tempCurrentOrder = HandOrder.East;
					tempOrder = HandOrder.North;
					break;
				case HandOrder.South:
					tempCurrentOrder = HandOrder.South;
					tempOrder = HandOrder.East;
					break;
				}
			} else {
				// Passing follows the same seat rule as the other kinds.
				switch(tempOrder){
				case HandOrder.West:
					if(tempCurrentOrder == HandOrder.South){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.South;
					break;
				case HandOrder.North:
					if(tempCurrentOrder == HandOrder.West){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.West;
					break;
				case HandOrder.East:
					if(tempCurrentOrder == HandOrder.North){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.North;
					break;
				case HandOrder.South:
					if(tempCurrentOrder == HandOrder.East){
						tempCurrentTableHands = new Vector4(100f,0,0f,0f);
					}
					tempOrder = HandOrder.East;
					break;
				}
			}
		} else if (tempCurrentTableHands.x == 100){
			for (int i = 0; i < tempList.Count; i++) {
				switch (tempList [i].x.ToString ()) {
				default:
					// Runs here need no shared y, so any five values in a row qualify.
					bool Straight_Flush = false;
					while (!Straight_Flush) {
						for (int j = 0; j < tempList.Count; j++) {
							Vector3 sett = tempList [j];
							float tempFloat1 = tempList [i].x;
							if (sett.x == tempFloat1 + 1) {
								for (int k = 0; k < tempList.Count; k++) {
									Vector3 sett1 = tempList [k];
									float tempFloat2 = tempList [i].x;
									if (sett1.x == tempFloat2 + 2) {
										for (int l = 0; l < tempList.Count; l++) {
											Vector3 sett2 = tempList [l];
											float tempFloat3 = tempList [i].x;
											if (sett2.x == tempFloat3 + 3) {
												for (int m = 0; m < tempList.Count; m++) {
													Vector3 sett3 = tempList [m];
													float tempFloat4 = tempList [i].x;
													if (sett3.x == tempFloat4 + 4) {
														//Straight_Flush
														copyValue = new List<Vector3> ();
														copyValue.Add (tempList [i]);
														copyValue.Add (tempList [j]);
														copyValue.Add (tempList [k]);
														copyValue.Add (tempList [l]);
														copyValue.Add (tempList [m]);
														tempHandList.Add (new List<Vector3> (copyValue));
														copyValue.Clear ();
													}
												}
											}
										}
									}
								}
							}
							if (j >= tempList.Count - 1 && !Straight_Flush) {
								Straight_Flush = true;
								break;
							}
						}
					}
					break;
				case "9":
					break;
				case "10":
					break;
				case "11":
					break;
				case "12":
					// The wrap run 12, 13, 1, 2, 3 is stored as the 1, 2 and 3, then 12 and 13.
					bool Straight_Flush_2 = false;
					while (!Straight_Flush_2) {
						for (int ii = 0; ii < tempList.Count; ii++) {
							Vector3 sett = tempList [ii];
							if (sett.x == 13) {
								for (int j = 0; j < tempList.Count; j++) {
									Vector3 sett1 = tempList [j];
									if (sett1.x == 1) {
										for (int ET = 0; ET < tempList.Count; ET++) {
											Vector3 sett2 = tempList [ET];
											if (sett2.x == 2) {
												for (int k = 0; k < tempList.Count; k++) {
													Vector3 sett3 = tempList [k];
													if (sett3.x == 3) {
														//Straight_Flush
														copyValue = new List<Vector3> ();
														copyValue.Add (tempList [j]);
														copyValue.Add (tempList [ET]);
														copyValue.Add (tempList [k]);
														copyValue.Add (tempList [i]);
														copyValue.Add (tempList [ii]);
														tempHandList.Add (new List<Vector3> (copyValue));
														copyValue.Clear ();
													}
												}
											}
										}
									}
								}
							}
							if (ii >= tempList.Count - 1 && !Straight_Flush_2) {
								Straight_Flush_2 = true;
								break;
							}
						}
					}
					break;
				case "13":
					bool Straight_Flush_3 = false;
					while (!Straight_Flush_3) {
						for (int j = 0; j < tempList.Count; j++) {
							Vector3 sett = tempList [j];
							if (sett.x == 1) {
								for (int k = 0; k < tempList.Count; k++) {
									Vector3 sett1 = tempList [k];
									if (sett1.x == 2) {
										for (int l = 0; l < tempList.Count; l++) {
											Vector3 sett2 = tempList [l];
											if (sett2.x == 3) {
												for (int m = 0; m < tempList.Count; m++) {
													Vector3 sett3 = tempList [m];
													if (sett3.x == 4) {
														//Straight_Flush
														copyValue = new List<Vector3> ();
														copyValue.Add (tempList [j]);
														copyValue.Add (tempList [k]);
														copyValue.Add (tempList [l]);
														copyValue.Add (tempList [m]);
														copyValue.Add (tempList [i]);
														tempHandList.Add (new List<Vector3> (copyValue));
														copyValue.Clear ();
													}
												}
											}
										}
									}
								}
							}
							if (j >= tempList.Count - 1 && !Straight_Flush_3) {
								Straight_Flush_3 = true;
								break;
							}
						}
					}
					break;
				}
				// Every card is a single candidate, except a 13 while the hand has more than 4
				// cards and a 12 while it has more than 5, as long as every sim deck has more than
				// 1 card. Example: a 5-card hand with decks of 5, 7, 3 and 2 holds back its 13.
				copyValue = new List<Vector3> ();
				copyValue.Add (tempList [i]);
				if (tempList.Count > 4) {
					Vector3 settt = tempList [i];
					if (settt.x == 13) {
						if (sim_Cpu_1_Deck_List.Count > 1 && sim_Cpu_2_Deck_List.Count > 1 && sim_Cpu_3_Deck_List.Count > 1 && sim_Cpu_4_Deck_List.Count > 1 && copyValue.Contains (tempList [i]) == true) {
							copyValue.Remove (tempList [i]);
						}
					}
				}
				if (tempList.Count > 5) {
					Vector3 settt = tempList [i];
					if (settt.x == 12) {
						if (sim_Cpu_1_Deck_List.Count > 1 && sim_Cpu_2_Deck_List.Count > 1 && sim_Cpu_3_Deck_List.Count > 1 && sim_Cpu_4_Deck_List.Count > 1 && copyValue.Contains (tempList [i]) == true) {
							copyValue.Remove (tempList [i]);
						}
					}
				}
				// A held card leaves copyValue empty, so no single is added for it.
				if (copyValue.Count > 0) {
					tempHandList.Add (new List<Vector3> (copyValue));
				}
				copyValue.Clear ();

				// Both neighbours are tried for pairs, so a pair is usually stored twice, once
				// from each card. Only a pair whose right card is in the last place is stored
				// once.
				if (i != tempList.Count - 1) {
					Vector3 sett = tempList [i];
					float checkt = sett.x;
					Vector3 sett1 = tempList [i + 1];
					if (HasPair (checkt, sett1.x) == true) {
						copyValue.Add (tempList [i]);
						copyValue.Add (tempList [i + 1]);
						tempHandList.Add (new List<Vector3> (copyValue));
						copyValue.Clear ();
					}
					if (i > 0) {
						Vector3 sett2 = tempList [i - 1];
						float checkt2 = sett2.x;
						Vector3 sett3 = tempList [i];
						if (HasPair (checkt2, sett3.x) == true) {
							copyValue.Add (tempList [i - 1]);
							copyValue.Add (tempList [i]);
							tempHandList.Add (new List<Vector3> (copyValue));
							copyValue.Clear ();
						}
					}
				}
				// Triples here start at i. For each triple, any neighbouring pair of another x in
				// the hand gives a five-card set.
				if (i < tempList.Count - 2) {
//					Pair_Three
					if (i >= 0) {
						Vector3 sett = tempList [i];
						float checkt = sett.x;
						Vector3 sett1 = tempList [i + 1];
						float checkt2 = sett1.x;
						Vector3 sett2 = tempList [i + 2];
						if (HasThreeOfAKind (checkt, checkt2, sett2.x) == true) {
							copyValue.Add (tempList [i]);
							copyValue.Add (tempList [i + 1]);
							copyValue.Add (tempList [i + 2]);
							tempHandList.Add (new List<Vector3> (copyValue));
							copyValue.Clear ();
							for (int ii = 0; ii < tempList.Count; ii++) {
								if (ii != tempList.Count - 1) {
									Vector3 sett3 = tempList [ii];
									float checkt3 = sett3.x;
									Vector3 sett4 = tempList [i];
									if (checkt3 != sett4.x) {
										Vector3 sett5 = tempList [ii];
										float checkt6 = sett5.x;
										Vector3 sett6 = tempList [ii + 1];
										if (HasPair (checkt6, sett6.x)) {
											copyValue.Add (tempList [ii]);
											copyValue.Add (tempList [ii + 1]);
											copyValue.Add (tempList [i]);
											copyValue.Add (tempList [i + 1]);
											copyValue.Add (tempList [i + 2]);
											tempHandList.Add (new List<Vector3> (copyValue));
											copyValue.Clear ();
										}
									}
								}
							}
						}
					}
					// Four of a kind must start at i and takes each card of another x as a kicker.
					if (i < tempList.Count - 3 && i >= 0) {
						Vector3 sett = tempList [i];
						float checkt = sett.x;
						Vector3 sett1 = tempList [i + 1];
						float checkt2 = sett1.x;
						Vector3 sett2 = tempList [i + 2];
						float checkt3 = sett2.x;
						Vector3 sett3 = tempList [i + 3];
						if (HasFourOfAKind (checkt, checkt2, checkt3, sett3.x) == true) {
							for (int ii = 0; ii < tempList.Count; ii++) {
								Vector3 sett4 = tempList [ii];
								float checkt4 = sett4.x;
								Vector3 sett5 = tempList [i];
								if (checkt4 != sett5.x) {
									copyValue.Add (tempList [i]);
									copyValue.Add (tempList [i + 1]);
									copyValue.Add (tempList [i + 2]);
									copyValue.Add (tempList [i + 3]);
									copyValue.Add (tempList [ii]);
									tempHandList.Add (new List<Vector3> (copyValue));
									copyValue.Clear ();
								}
							}
						}
					}
				}
			}
			List<float> tempFloat = new List<float> ();
			List<Vector3> tempFloatVector3 = new List<Vector3> ();
			if (tempHandList.Count > 0) {
				randomHands = 0;
				// The candidates are sorted by size, largest first. Each pass of this loop runs
				// the same sort.
				for (int i = 0; i < tempHandList.Count; i++) {
					tempHandList.Sort (delegate(List<Vector3> x, List<Vector3> y) {
						return y.Count.CompareTo(x.Count);
					});
				}
				// Half the time the set at place 0, the largest, is played; otherwise one is
				// picked evenly. When a five-card set exists, one is played at least half the
				// time.
				int powerRandom = UnityEngine.Random.Range(0,100);
				if(powerRandom < 50){
					randomHands = 0;
				} else if(powerRandom >= 50){
					randomHands = UnityEngine.Random.Range (0, tempHandList.Count);
				}
				// A set of 13 or more cards still overrides the pick.
				for (int i = 0; i < tempHandList.Count; i++) {
					if (tempHandList [i].Count >= 13) {
						randomHands = i;
					}
				}
				tempHandList[randomHands].Sort(delegate(Vector3 x, Vector3 y) {
					return y.CompareTo(x);
				});
				// currentCPUSelection is filled here without a Clear first. Whatever it held on
				// entry stays in front of the chosen cards.
				for (int i = 0; i < tempHandList[randomHands].Count; i++) {
					for (int j = 0; j < tempList.Count; j++) {
						if (tempHandList [randomHands] [i].z == tempList [j].z) {
							currentCPUSelection.Add (tempList [j]);
						}
					}
				}
				SimHandsCheck (currentCPUSelection, currentCPUSelection);
				tempCurrentTableHands = currentHands;
				SimResultCheck(currentCPUSelection, tempList, tempOrder, tempCurrentTableHands);
				for (int i = 0; i < tempHandList[randomHands].Count; i++) {
					for (int k = 0; k < tempList.Count; k++) {
						if (tempList [k] == tempHandList [randomHands] [i]) {
							tempFloat.Add (tempList [k].z);
							tempFloatVector3.Add (tempList [k]);
						}
					}
				}
				foreach (float floatz in tempFloat) {
					for (int m = 0; m < tempList.Count; m++) {
						if (tempList [m].z == floatz) {
							tempList.Remove (tempList [m]);
						}
					}
				}
				foreach (Vector3 rem in tempFloatVector3) {
					if (tempList.Contains (rem) == true) {
						tempList.Remove (rem);
					}
				}
				tempHandList [randomHands].Clear ();
				tempHandList.Clear ();
				currentCPUSelection.Clear ();
				// The hand is re-sorted and the seat advanced as in the other branches. Kind 100
				// has no pass arm, so with no candidate nothing changes.
				tempList.Sort (delegate(Vector3 x, Vector3 y) {
					return y.CompareTo (x);
				});
				switch (type) {
				case "Top":
					Sort_Sim_CPU_2_Cards ();
					break;
				case "Left":
					Sort_Sim_CPU_1_Cards ();
					break;
				case "Right":
					Sort_Sim_CPU_3_Cards ();
					break;
				case "Bottom":
					Sort_Sim_CPU_4_Cards ();
					break;
				}
				SimHandsCheck (tempList, currentCPUSelection);
				switch (tempOrder) {
				case HandOrder.West:
					tempCurrentOrder = HandOrder.West;
					tempOrder = HandOrder.South;
					break;
				case HandOrder.North:
					tempCurrentOrder = HandOrder.North;
					tempOrder = HandOrder.West;
					break;
				case HandOrder.East:
					tempCurrentOrder = HandOrder.East;
					tempOrder = HandOrder.North;
					break;
				case HandOrder.South:
					tempCurrentOrder = HandOrder.South;
					tempOrder = HandOrder.East;
					break;
				}
			}
		}
	}
}
