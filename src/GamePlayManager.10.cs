/*
 * Hand-detection helpers for a card game in which each card is a Vector3; x is matched as a
 * consecutive rank and y is compared across cards for a flush. The equality helpers compare floats
 * exactly, with no tolerance. HasDragon and HasStraight write shared fields as well as returning a
 * value: dragonCounts, currentStraightFlushCounts, btn_straightflushCounts and btn_straightCounts.
 * HasStraight only ever increments its counters, so their values build up across calls unless
 * something else resets them. Its btn_ counters are gated on currentTableHands: x selects which
 * rule applies, and w and z give a rank and a y value that must be beaten.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class GamePlayManager : MonoBehaviour {

	/// <summary>
	/// Exact float comparison; values that differ only by rounding count as different.
	/// </summary>
	bool HasPair(float value_1, float value_2){
		if (value_1 == value_2) {
			return true;
		}
		return false;
	}

	bool HasThreeOfAKind(float value_1, float value_2, float value_3){
		if (value_1 == value_2 && value_1 == value_3) {
			return true;
		}
		return false;
	}

	bool HasFourOfAKind(float value_1, float value_2, float value_3, float value_4){
		if (value_1 == value_2 && value_1 == value_3 && value_1 == value_4) {
			return true;
		}
		return false;
	}

	bool HasDragon(List<Vector3> dragonList){
		// Reset first because the field outlives the call and is read elsewhere.
		dragonCounts = 0;
		for (int i = 0; i < dragonList.Count; i++) {
			// Matches by position, so the list must be sorted ascending: x values 1 through 13 in
			// order give 13 and return true. With a duplicate such as 1,1,2,… every card after it
			// sits one index too late, so only the first card matches.
			if (dragonList[i].x == i + 1) {
				dragonCounts++;
			}
		}
		if (dragonCounts >= 13) {
			return true;
		}
		return false;
	}
		
	/// <summary>
	/// value_1 is the lowest rank of a five-card run. The return value counts (j,k,l,n) index
	/// combinations that supply the four ranks above it. With value_1 = 2 and one card each of
	/// 3,4,5,6 it returns 1; with two 6s it returns 2. A card of rank value_1 is not needed for the
	/// count, only for the counters.
	/// </summary>
	int HasStraight(float value_1, List<Vector3> straightList){
		int i = 0;


		// Starts below 9 fit without wrapping past 13; 12 and 13 wrap round to 1 below.
		if (value_1 < 9) {
			bool breakTrigger = false;
			// The while body runs the j loop once, because breakTrigger is set when j reaches the
			// last index.
			while (!breakTrigger) {
				for (int j = 0; j < straightList.Count; j++) {
					if (straightList [j].x == value_1 + 1) {
						for (int k = 0; k < straightList.Count; k++) {
							if (straightList [k].x == value_1 + 2) {
								for (int l = 0; l < straightList.Count; l++) {
									if (straightList [l].x == value_1 + 3) {
										for (int n = 0; n < straightList.Count; n++) {
											if (straightList [n].x == value_1 + 4) {
												// For each card of rank value_1, a straight flush
												// needs all five y values equal.
												for (int o = 0; o < straightList.Count; o++) {
													if (straightList [o].x == value_1) {
														if (straightList [o].y == straightList [j].y) {
															if (straightList [o].y == straightList [k].y) {
																if (straightList [o].y == straightList [l].y) {
																	if (straightList [o].y == straightList [n].y) {
																		currentStraightFlushCounts++;
																		// A straight flush starting at card (1,1) counts for
																		// btn_ only when currentTableHands.x is 0.
																		if (straightList [o].x == 1) {
																			if (straightList [o].y == 1) {
																				if (currentTableHands.x == 0) {
																					btn_straightflushCounts++;
																				}
																			}
																		}
																		// With currentTableHands.x equal to 7, the top card
																		// n must beat w on rank, or tie w and beat z on y.
																		if (currentTableHands.x == 7) {
																			if (straightList [n].x > currentTableHands.w) {
																				btn_straightflushCounts++;
																			} else if (straightList [n].x == currentTableHands.w) {
																				if (straightList [n].y > currentTableHands.z) {
																					btn_straightflushCounts++;
																				}
																			}
																		}
																	}
																}
															}
														}
														// This runs for every matching o, flush or not. With
														// table x at 0, only a start card of (1,1) counts;
														// otherwise the top card is compared with w and z as
														// above.
														if (currentTableHands.x == 0) {
															if (straightList [o].x == 1) {
																if (straightList [o].y == 1) {
																	btn_straightCounts++;
																}
															}
														} else if (straightList [n].x > currentTableHands.w) {
															btn_straightCounts++;
														} else if (straightList [n].x == currentTableHands.w) {
															if (straightList [n].y > currentTableHands.z) {
																btn_straightCounts++;
															}
														}
													}
												}
												// Counted once per combination of the four higher
												// ranks, whether or not a value_1 card exists.
												i++;
											}
										}
									}
								}
							}
						}
					}
					if (j >= straightList.Count - 1) {
						if (!breakTrigger) {
							breakTrigger = true;
						}
					}
				}
			}
			return i;
		} else {
			// The float is matched by its string form, so 12f becomes "12".
			switch (value_1.ToString()) {
			case "9":
				// Starts of 9, 10 and 11 leave i at 0, so no straight is reported.
				break;
			case "10":		
				break;
			case "11":
				break;
			case "12":
				// Wraps as 12,13,1,2,3: j, k, l and n hold 13, 1, 2 and 3, and n (rank 3) is the
				// top card compared with w and z.
				bool breakTrigger_1 = false;
				while (!breakTrigger_1) {
					for (int j = 0; j < straightList.Count; j++) {
						if (straightList [j].x == 13) {
							for (int k = 0; k < straightList.Count; k++) {
								if (straightList [k].x == 1) {
									for (int l = 0; l < straightList.Count; l++) {
										if (straightList [l].x == 2) {
											for (int n = 0; n < straightList.Count; n++) {
												if (straightList [n].x == 3) {
													for (int o = 0; o < straightList.Count; o++) {
														if (straightList [o].x == value_1) {
															if (straightList [o].y == straightList [j].y) {
																if (straightList [o].y == straightList [k].y) {
																	if (straightList [o].y == straightList [l].y) {
																		if (straightList [o].y == straightList [n].y) {
																			currentStraightFlushCounts++;
																			// Here the (1,1) start check uses k, the rank-1
																			// card, rather than o.
																			if (straightList [k].x == 1) {
																				if (straightList [k].y == 1) {
																					if (currentTableHands.x == 0) {
																						btn_straightflushCounts++;
																					}
																				}
																			}
																			if (currentTableHands.x == 7) {
																				if (straightList [n].x > currentTableHands.w) {
																					btn_straightflushCounts++;
																				} else if (straightList [n].x == currentTableHands.w) {
																					if (straightList [n].y > currentTableHands.z) {
																						btn_straightflushCounts++;
																					}
																				}
																			}
																		}
																	}
																}
															}
															if (currentTableHands.x == 0) {
																if (straightList [k].x == 1) {
																	if (straightList [k].y == 1) {
																		btn_straightCounts++;
																	}
																}
															} else if (straightList [n].x > currentTableHands.w) {
																btn_straightCounts++;
															} else if (straightList [n].x == currentTableHands.w) {
																if (straightList [n].y > currentTableHands.z) {
																	btn_straightCounts++;
																}
															}
														}
													}
													i++;
												}
											}
										}
									}
								}
							}
						}
						if (j >= straightList.Count - 1) {
							if (!breakTrigger_1) {
								breakTrigger_1 = true;
							}
						}
					}	
				}
				break;
			case "13":
				// Wraps as 13,1,2,3,4 with j holding rank 1. Here o, the rank-13 card, is compared
				// with w and z, while case 12 compares its rank-3 card.
				bool breakTrigger_2 = false;
				while (!breakTrigger_2) {
					for (int j = 0; j < straightList.Count; j++) {
						if (straightList [j].x == 1) {
							for (int k = 0; k < straightList.Count; k++) {
								if (straightList [k].x == 2) {
									for (int l = 0; l < straightList.Count; l++) {
										if (straightList [l].x == 3) {
											for (int n = 0; n < straightList.Count; n++) {
												if (straightList [n].x == 4) {
													for (int o = 0; o < straightList.Count; o++) {
														if (straightList [o].x == value_1) {
															if (straightList [o].y == straightList [j].y) {
																if (straightList [o].y == straightList [k].y) {
																	if (straightList [o].y == straightList [l].y) {
																		if (straightList [o].y == straightList [n].y) {
																			currentStraightFlushCounts++;
																			// The (1,1) check uses j, which always holds rank 1
																			// in this case.
																			if (straightList [j].x == 1) {
																				if (straightList [j].y == 1) {
																					if (currentTableHands.x == 0) {
																						btn_straightflushCounts++;
																					}
																				}
																			}
																			if (currentTableHands.x == 7) {
																				if (straightList [o].x > currentTableHands.w) {
																					btn_straightflushCounts++;
																				} else if (straightList [o].x == currentTableHands.w) {
																					if (straightList [o].y > currentTableHands.z) {
																						btn_straightflushCounts++;
																					}
																				}
																			}
																		}
																	}
																}
															}
															if (currentTableHands.x == 0) {
																if (straightList [j].x == 1) {
																	if (straightList [j].y == 1) {
																		btn_straightCounts++;
																	}
																}
															} else if (straightList [o].x > currentTableHands.w) {
																btn_straightCounts++;
															} else if (straightList [o].x == currentTableHands.w) {
																if (straightList [o].y > currentTableHands.z) {
																	btn_straightCounts++;
																}
															}
														}
													}
													i++;
												}
											}
										}
									}
								}
							}
						}
						if (j >= straightList.Count - 1) {
							if (!breakTrigger_2) {
								breakTrigger_2 = true;
							}
						}
							
					}
				}
				break;
			}
		}
		// Only the 9–13 branch reaches this line; lower starts return earlier with their own
		// count.
		return i;
	}

}
