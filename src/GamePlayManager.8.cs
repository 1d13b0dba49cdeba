/*
 * Checks a list of cards against the combination on the table and decides whether the current
 * selection may be played. Each card is a Vector3: x is compared as the rank, and y breaks ties.
 * currentTableHands holds the table's combination as kind, rank, tie-break value and top rank. A
 * first pass over tempList rebuilds counters for runs, pairs, triples and four-of-a-kind groups.
 * When tempList is the very object own_Deck_List, that pass also fills smartTransform_List with
 * the Transforms of groups matching smart_Counter, and tallies the btn_ counters per kind. A
 * second pass uses those counters and tempSelections to set currentHands and canPlayHands, so the
 * first pass must finish before the second reads them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;

public partial class GamePlayManager : MonoBehaviour
{
    /// <summary>
    /// tempList is scanned for groups, and tempSelections is judged as a play. Both are read by
    /// index, and own_DeckTransform_List is indexed with the same i, j, k, l and m, so it must be
    /// aligned one to one with own_Deck_List. tempSelections is reordered in place by the List.Sort
    /// calls below, so the caller sees the sorted order afterwards. smartTransform_List is only
    /// appended to here, never cleared, so any emptying between calls happens outside this method.
    /// </summary>
    void HandsCheck (List<Vector3> tempList, List<Vector3> tempSelections)
    {
        // Every counter is zeroed before the scan because the loop below only ever increments
        // them. Without this reset, counts from an earlier call would add to the new ones, and the
        // checks such as currentPairCounts == 1 further down would fail for a valid selection.
        currentPairCounts = 0;
        currentToAKCounts = 0;
        currentFoAKCounts = 0;
        currentStraightCounts = 0;
        currentStraightFlushCounts = 0;
        dragonCounts = 0;

        // The btn_ counters are rebuilt on every call, but every increment of them below sits
        // inside an own_Deck_List branch. So when any other list is passed as tempList, they all
        // stay at the zero set here.
        btn_pairCounts = 0;
        btn_toakCounts = 0;
        btn_foakCounts = 0;
        btn_straightCounts = 0;
        btn_straightflushCounts = 0;
        btn_fullHouseCounts = 0;
        btn_flushCounts = 0;
        // Each index i is treated as the first card of a possible group. The pair, triple and
        // four-of-a-kind checks look only at the entries right after i, so equal ranks count only
        // when they are neighbours in tempList. The run checks instead search the whole list for
        // each following rank.
        for (int i = 0; i < tempList.Count; i++) {
            #region "Smart Hands System"
            // This is a reference comparison on List objects, not a content comparison. A separate
            // list holding the same cards as own_Deck_List skips every collection block, and only
            // the counters outside these branches are updated for it.
            if (tempList == own_Deck_List) {
                // smart_Counter is matched as a string, so only the exact text "1" to "7" selects
                // a collection block. Any other value adds no candidates to smartTransform_List,
                // though the counters further down are still computed.
                switch (smart_Counter) {
                    case "1": 
                        // While the table kind is 0, the only single card offered is the one whose
                        // x and y are both 1. Every other single yields no candidate, whatever its
                        // rank.
                        if (currentTableHands.x == 0) {
                            if (tempList[i].x == 1 && tempList[i].y == 1) {
                                List<Transform> tempTFList1 = new List<Transform> ();
                                tempTFList1.Add (own_DeckTransform_List[i]);
                                // A new list is built from the temporary one before it is stored.
                                // That keeps the stored candidate independent of tempTFList1, so
                                // the Clear on the next line empties only the temporary list and
                                // not the entry just added to smartTransform_List.
                                smartTransform_List.Add (new List<Transform> (tempTFList1));
                                tempTFList1.Clear ();
                            }
                        } else if (currentTableHands.x == 1 || currentTableHands.x == 100) {
                            if (tempList[i].x > currentTableHands.y) {
                                List<Transform> tempTFList1 = new List<Transform> ();
                                tempTFList1.Add (own_DeckTransform_List[i]);
                                smartTransform_List.Add (new List<Transform> (tempTFList1));
                                tempTFList1.Clear ();
                            } else if (tempList[i].x == currentTableHands.y) {
                                if (tempList[i].y > currentTableHands.z) {
                                    List<Transform> tempTFList1 = new List<Transform> ();
                                    tempTFList1.Add (own_DeckTransform_List[i]);
                                    smartTransform_List.Add (new List<Transform> (tempTFList1));
                                    tempTFList1.Clear ();
                                }
                            }
                        }
                        break;
                }
            }
            // Run detection needs at least five entries, because each run below uses five distinct
            // indices. This gate also guards the HasStraight count at the end of the block, so
            // lists shorter than five never add to currentStraightCounts.
            if (tempList.Count >= 5) {
                if (tempList == own_Deck_List) {
                    switch (smart_Counter) {
                        case "4":
                            // The rank is turned into text to choose the run shape. Starting ranks
                            // 9, 10 and 11 produce no candidate. Start 12 looks for 13, 1, 2 and
                            // 3, and start 13 looks for 1, 2, 3 and 4, so those two runs wrap from
                            // 13 back to 1. Any other start looks for the next four ranks in
                            // order.
                            switch (tempList[i].x.ToString ()) {
                                case "9": case "10": case "11":
                                    break;
                                case "12":
                                    bool tempBool2 = false;
                                    // The for loop reaches j == tempList.Count - 1 on its last
                                    // pass, because the list has at least five entries here. The
                                    // check at the bottom of the loop then sets the flag and
                                    // breaks, so the surrounding while body runs exactly once.
                                    while (!tempBool2) {
                                        for (int j = 0; j < tempList.Count; j++) {
                                            // The four nested searches try every index holding
                                            // each needed rank, so repeated ranks multiply the
                                            // candidates. For example, two rank-13 cards and two
                                            // rank-1 cards give four separate five-card
                                            // candidates, one for each combination of indices.
                                            if (tempList[j].x == 13) {
                                                for (int k = 0; k < tempList.Count; k++) {
                                                    if (tempList[k].x == 1) {
                                                        for (int l = 0; l < tempList.Count; l++) {
                                                            if (tempList[l].x == 2) {
                                                                for (int m = 0; m < tempList.Count; m++) {
                                                                    if (tempList[m].x == 3) {
                                                                        // Run candidates are collected only while the table
                                                                        // kind is 4, 0 or 100. Any other table kind yields
                                                                        // no run candidate from this block, even when the
                                                                        // run exists in tempList.
                                                                        if (currentTableHands.x == 4 || currentTableHands.x == 0 || currentTableHands.x == 100) {
                                                                            if (currentTableHands.x == 0) {
                                                                                // On table kind 0, a run is offered only if its
                                                                                // rank-1 card also has y 1. In this wrap shape, that
                                                                                // card sits at index k.
                                                                                if (tempList[k].x == 1 && tempList[k].y == 1) {
                                                                                    List<Transform> tempTFList2 = new List<Transform> ();
                                                                                    tempTFList2.Add (own_DeckTransform_List[i]);
                                                                                    tempTFList2.Add (own_DeckTransform_List[j]);
                                                                                    tempTFList2.Add (own_DeckTransform_List[k]);
                                                                                    tempTFList2.Add (own_DeckTransform_List[l]);
                                                                                    tempTFList2.Add (own_DeckTransform_List[m]);
                                                                                    smartTransform_List.Add (new List<Transform> (tempTFList2));
                                                                                    tempTFList2.Clear ();
                                                                                }
                                                                            } else {
                                                                                // For this wrap, the rank compared with
                                                                                // currentTableHands.w is taken from tempList[m],
                                                                                // which holds rank 3. If the ranks are equal,
                                                                                // tempList[m].y must beat currentTableHands.z.
                                                                                if (tempList[m].x > currentTableHands.w) {
                                                                                    List<Transform> tempTFList1 = new List<Transform> ();
                                                                                    tempTFList1.Add (own_DeckTransform_List[i]);
                                                                                    tempTFList1.Add (own_DeckTransform_List[j]);
                                                                                    tempTFList1.Add (own_DeckTransform_List[k]);
                                                                                    tempTFList1.Add (own_DeckTransform_List[l]);
                                                                                    tempTFList1.Add (own_DeckTransform_List[m]);
                                                                                    smartTransform_List.Add (new List<Transform> (tempTFList1));
                                                                                    tempTFList1.Clear ();
                                                                                } else if (tempList[m].x == currentTableHands.w) {
                                                                                    if (tempList[m].y > currentTableHands.z) {
                                                                                        List<Transform> tempTFList1 = new List<Transform> ();
                                                                                        tempTFList1.Add (own_DeckTransform_List[i]);
                                                                                        tempTFList1.Add (own_DeckTransform_List[j]);
                                                                                        tempTFList1.Add (own_DeckTransform_List[k]);
                                                                                        tempTFList1.Add (own_DeckTransform_List[l]);
                                                                                        tempTFList1.Add (own_DeckTransform_List[m]);
                                                                                        smartTransform_List.Add (new List<Transform> (tempTFList1));
                                                                                        tempTFList1.Clear ();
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

                                            // This check is what ends the while loop: the flag is
                                            // set on the final j and the break leaves the for
                                            // loop. If it were removed, the while loop would keep
                                            // repeating the same search and adding the same
                                            // candidates again.
                                            if (j >= tempList.Count - 1) {
                                                if (!tempBool2) {
                                                    tempBool2 = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Run 13, 1, 2, 3, 4. In this shape the rank-1 card is at j, so on
                                // table kind 0 it is tempList[j] whose y must be 1.
                                case "13":
                                    bool tempBool3 = false;
                                    while (!tempBool3) {
                                        for (int j = 0; j < tempList.Count; j++) {
                                            if (tempList[j].x == 1) {
                                                for (int k = 0; k < tempList.Count; k++) {
                                                    if (tempList[k].x == 2) {
                                                        for (int l = 0; l < tempList.Count; l++) {
                                                            if (tempList[l].x == 3) {
                                                                for (int m = 0; m < tempList.Count; m++) {
                                                                    if (tempList[m].x == 4) {
                                                                        if (currentTableHands.x == 4 || currentTableHands.x == 0 || currentTableHands.x == 100) {
                                                                            if (currentTableHands.x == 0) {
                                                                                if (tempList[j].x == 1 && tempList[j].y == 1) {
                                                                                    List<Transform> tempTFList3 = new List<Transform> ();
                                                                                    tempTFList3.Add (own_DeckTransform_List[i]);
                                                                                    tempTFList3.Add (own_DeckTransform_List[j]);
                                                                                    tempTFList3.Add (own_DeckTransform_List[k]);
                                                                                    tempTFList3.Add (own_DeckTransform_List[l]);
                                                                                    tempTFList3.Add (own_DeckTransform_List[m]);
                                                                                    smartTransform_List.Add (new List<Transform> (tempTFList3));
                                                                                    tempTFList3.Clear ();
                                                                                }
                                                                            } else {
                                                                                // For this shape, the comparison with
                                                                                // currentTableHands.w uses tempList[i], the rank-13
                                                                                // card, with its y as the tie-break against
                                                                                // currentTableHands.z.
                                                                                if (tempList[i].x > currentTableHands.w) {
                                                                                    List<Transform> tempTFList1 = new List<Transform> ();
                                                                                    tempTFList1.Add (own_DeckTransform_List[i]);
                                                                                    tempTFList1.Add (own_DeckTransform_List[j]);
                                                                                    tempTFList1.Add (own_DeckTransform_List[k]);
                                                                                    tempTFList1.Add (own_DeckTransform_List[l]);
                                                                                    tempTFList1.Add (own_DeckTransform_List[m]);
                                                                                    smartTransform_List.Add (new List<Transform> (tempTFList1));
                                                                                    tempTFList1.Clear ();
                                                                                } else if (tempList[i].x == currentTableHands.w) {
                                                                                    if (tempList[i].y > currentTableHands.z) {
                                                                                        List<Transform> tempTFList1 = new List<Transform> ();
                                                                                        tempTFList1.Add (own_DeckTransform_List[i]);
                                                                                        tempTFList1.Add (own_DeckTransform_List[j]);
                                                                                        tempTFList1.Add (own_DeckTransform_List[k]);
                                                                                        tempTFList1.Add (own_DeckTransform_List[l]);
                                                                                        tempTFList1.Add (own_DeckTransform_List[m]);
                                                                                        smartTransform_List.Add (new List<Transform> (tempTFList1));
                                                                                        tempTFList1.Clear ();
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

                                            if (j >= tempList.Count - 1) {
                                                if (!tempBool3) {
                                                    tempBool3 = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // A straight run from the starting rank. For example, a starting
                                // rank of 5 needs cards of rank 6, 7, 8 and 9 somewhere in
                                // tempList. No upper bound is checked here, so a starting rank of
                                // 12 or more would find nothing only because 12 and 13 take the
                                // branches above.
                                default:
                                    bool tempBool1 = false;
                                    while (!tempBool1) {
                                        for (int j = 0; j < tempList.Count; j++) {
                                            if (tempList[j].x == tempList[i].x + 1) {
                                                for (int k = 0; k < tempList.Count; k++) {
                                                    if (tempList[k].x == tempList[i].x + 2) {
                                                        for (int l = 0; l < tempList.Count; l++) {
                                                            if (tempList[l].x == tempList[i].x + 3) {
                                                                for (int m = 0; m < tempList.Count; m++) {
                                                                    if (tempList[m].x == tempList[i].x + 4) {
                                                                        if (currentTableHands.x == 4 || currentTableHands.x == 0 || currentTableHands.x == 100) {
                                                                            if (currentTableHands.x == 0) {
                                                                                // On table kind 0, only the run that starts at rank
                                                                                // 1 with y 1 can qualify, because tempList[i] is the
                                                                                // starting card. Runs from other starting ranks add
                                                                                // nothing while the table kind is 0.
                                                                                if (tempList[i].x == 1 && tempList[i].y == 1) {
                                                                                    List<Transform> tempTFList1 = new List<Transform> ();
                                                                                    tempTFList1.Add (own_DeckTransform_List[i]);
                                                                                    tempTFList1.Add (own_DeckTransform_List[j]);
                                                                                    tempTFList1.Add (own_DeckTransform_List[k]);
                                                                                    tempTFList1.Add (own_DeckTransform_List[l]);
                                                                                    tempTFList1.Add (own_DeckTransform_List[m]);
                                                                                    smartTransform_List.Add (new List<Transform> (tempTFList1));
                                                                                    tempTFList1.Clear ();
                                                                                }
                                                                            } else {
                                                                                // tempList[m] holds the highest rank of this run,
                                                                                // and that is compared with the table's top rank in
                                                                                // w. For example, over a table w of 8, the run 5 to
                                                                                // 9 is offered, while the run 4 to 8 needs its
                                                                                // rank-8 card's y to beat z.
                                                                                if (tempList[m].x > currentTableHands.w) {
                                                                                    List<Transform> tempTFList1 = new List<Transform> ();
                                                                                    tempTFList1.Add (own_DeckTransform_List[i]);
                                                                                    tempTFList1.Add (own_DeckTransform_List[j]);
                                                                                    tempTFList1.Add (own_DeckTransform_List[k]);
                                                                                    tempTFList1.Add (own_DeckTransform_List[l]);
                                                                                    tempTFList1.Add (own_DeckTransform_List[m]);
                                                                                    smartTransform_List.Add (new List<Transform> (tempTFList1));
                                                                                    tempTFList1.Clear ();
                                                                                } else if (tempList[m].x == currentTableHands.w) {
                                                                                    if (tempList[m].y > currentTableHands.z) {
                                                                                        List<Transform> tempTFList1 = new List<Transform> ();
                                                                                        tempTFList1.Add (own_DeckTransform_List[i]);
                                                                                        tempTFList1.Add (own_DeckTransform_List[j]);
                                                                                        tempTFList1.Add (own_DeckTransform_List[k]);
                                                                                        tempTFList1.Add (own_DeckTransform_List[l]);
                                                                                        tempTFList1.Add (own_DeckTransform_List[m]);
                                                                                        smartTransform_List.Add (new List<Transform> (tempTFList1));
                                                                                        tempTFList1.Clear ();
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
                                            if (j >= tempList.Count - 1) {
                                                if (!tempBool1) {
                                                    tempBool1 = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    break;
                            }
                            break;
                        // Same shapes and index searches as the run block above, with one more
                        // rule: all five cards must share tempList[i].y. Unlike that block, a
                        // matching run is also offered when the table kind is not 7, 0 or 100.
                        case "7":
                            switch (tempList[i].x.ToString ()) {
                                case "9": case "10": case "11":
                                    break;
                                case "12":
                                    bool tempBool3 = false;
                                    while (!tempBool3) {
                                        for (int j = 0; j < tempList.Count; j++) {
                                            if (tempList[j].x == 13) {
                                                for (int k = 0; k < tempList.Count; k++) {
                                                    if (tempList[k].x == 1) {
                                                        for (int l = 0; l < tempList.Count; l++) {
                                                            if (tempList[l].x == 2) {
                                                                for (int m = 0; m < tempList.Count; m++) {
                                                                    if (tempList[m].x == 3) {
                                                                        // These four nested checks each compare against the
                                                                        // starting card's y. Together they require all five
                                                                        // y values to be equal before any table comparison
                                                                        // is made.
                                                                        if (tempList[i].y == tempList[j].y) {
                                                                            if (tempList[i].y == tempList[k].y) {
                                                                                if (tempList[i].y == tempList[l].y) {
                                                                                    if (tempList[i].y == tempList[m].y) {
                                                                                        if (currentTableHands.x == 7 || currentTableHands.x == 0 || currentTableHands.x == 100) {
                                                                                            // On table kind 0, the same rank-1 card rule applies
                                                                                            // as in the run block. Here too that card sits at
                                                                                            // index k for the 12-start wrap.
                                                                                            if (currentTableHands.x == 0) {
                                                                                                if (tempList[k].x == 1 && tempList[k].y == 1) {
                                                                                                    // currentStraightFlushCounts rises once per
                                                                                                    // candidate added to smartTransform_List. It counts
                                                                                                    // index combinations, not distinct runs, so repeated
                                                                                                    // ranks can push it above one.
                                                                                                    currentStraightFlushCounts++;
                                                                                                    List<Transform> tempTFList1 = new List<Transform> ();
                                                                                                    tempTFList1.Add (own_DeckTransform_List[i]);
                                                                                                    tempTFList1.Add (own_DeckTransform_List[j]);
                                                                                                    tempTFList1.Add (own_DeckTransform_List[k]);
                                                                                                    tempTFList1.Add (own_DeckTransform_List[l]);
                                                                                                    tempTFList1.Add (own_DeckTransform_List[m]);
                                                                                                    smartTransform_List.Add (new List<Transform> (tempTFList1));
                                                                                                    tempTFList1.Clear ();
                                                                                                }
                                                                                            } else {
                                                                                                if (tempList[m].x > currentTableHands.w) {
                                                                                                    currentStraightFlushCounts++;
                                                                                                    List<Transform> tempTFList1 = new List<Transform> ();
                                                                                                    tempTFList1.Add (own_DeckTransform_List[i]);
                                                                                                    tempTFList1.Add (own_DeckTransform_List[j]);
                                                                                                    tempTFList1.Add (own_DeckTransform_List[k]);
                                                                                                    tempTFList1.Add (own_DeckTransform_List[l]);
                                                                                                    tempTFList1.Add (own_DeckTransform_List[m]);
                                                                                                    smartTransform_List.Add (new List<Transform> (tempTFList1));
                                                                                                    tempTFList1.Clear ();
                                                                                                } else if (tempList[m].x == currentTableHands.w) {
                                                                                                    if (tempList[m].y > currentTableHands.z) {
                                                                                                        currentStraightFlushCounts++;
                                                                                                        List<Transform> tempTFList1 = new List<Transform> ();
                                                                                                        tempTFList1.Add (own_DeckTransform_List[i]);
                                                                                                        tempTFList1.Add (own_DeckTransform_List[j]);
                                                                                                        tempTFList1.Add (own_DeckTransform_List[k]);
                                                                                                        tempTFList1.Add (own_DeckTransform_List[l]);
                                                                                                        tempTFList1.Add (own_DeckTransform_List[m]);
                                                                                                        smartTransform_List.Add (new List<Transform> (tempTFList1));
                                                                                                        tempTFList1.Clear ();
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        } else {
                                                                                            currentStraightFlushCounts++;
                                                                                            List<Transform> tempTFList1 = new List<Transform> ();
                                                                                            tempTFList1.Add (own_DeckTransform_List[i]);
                                                                                            tempTFList1.Add (own_DeckTransform_List[j]);
                                                                                            tempTFList1.Add (own_DeckTransform_List[k]);
                                                                                            tempTFList1.Add (own_DeckTransform_List[l]);
                                                                                            tempTFList1.Add (own_DeckTransform_List[m]);
                                                                                            smartTransform_List.Add (new List<Transform> (tempTFList1));
                                                                                            tempTFList1.Clear ();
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

                                            if (j >= tempList.Count - 1) {
                                                if (!tempBool3) {
                                                    tempBool3 = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case "13":
                                    bool tempBool4 = false;
                                    while (!tempBool4) {
                                        for (int j = 0; j < tempList.Count; j++) {
                                            if (tempList[j].x == 1) {
                                                for (int k = 0; k < tempList.Count; k++) {
                                                    if (tempList[k].x == 2) {
                                                        for (int l = 0; l < tempList.Count; l++) {
                                                            if (tempList[l].x == 3) {
                                                                for (int m = 0; m < tempList.Count; m++) {
                                                                    if (tempList[m].x == 4) {
                                                                        if (tempList[i].y == tempList[j].y) {
                                                                            if (tempList[i].y == tempList[k].y) {
                                                                                if (tempList[i].y == tempList[l].y) {
                                                                                    if (tempList[i].y == tempList[m].y) {
                                                                                        if (currentTableHands.x == 7 || currentTableHands.x == 0 || currentTableHands.x == 100) {
                                                                                            if (currentTableHands.x == 0) {
                                                                                                if (tempList[j].x == 1 && tempList[j].y == 1) {
                                                                                                    currentStraightFlushCounts++;
                                                                                                    List<Transform> tempTFList1 = new List<Transform> ();
                                                                                                    tempTFList1.Add (own_DeckTransform_List[i]);
                                                                                                    tempTFList1.Add (own_DeckTransform_List[j]);
                                                                                                    tempTFList1.Add (own_DeckTransform_List[k]);
                                                                                                    tempTFList1.Add (own_DeckTransform_List[l]);
                                                                                                    tempTFList1.Add (own_DeckTransform_List[m]);
                                                                                                    smartTransform_List.Add (new List<Transform> (tempTFList1));
                                                                                                    tempTFList1.Clear ();
                                                                                                }
                                                                                            } else {
                                                                                                // As in the run block's 13-start shape, the
                                                                                                // comparison with w uses tempList[i], the rank-13
                                                                                                // card, and its y against z when the ranks tie.
                                                                                                if (tempList[i].x > currentTableHands.w) {
                                                                                                    currentStraightFlushCounts++;
                                                                                                    List<Transform> tempTFList1 = new List<Transform> ();
                                                                                                    tempTFList1.Add (own_DeckTransform_List[i]);
                                                                                                    tempTFList1.Add (own_DeckTransform_List[j]);
                                                                                                    tempTFList1.Add (own_DeckTransform_List[k]);
                                                                                                    tempTFList1.Add (own_DeckTransform_List[l]);
                                                                                                    tempTFList1.Add (own_DeckTransform_List[m]);
                                                                                                    smartTransform_List.Add (new List<Transform> (tempTFList1));
                                                                                                    tempTFList1.Clear ();
                                                                                                } else if (tempList[i].x == currentTableHands.w) {
                                                                                                    if (tempList[i].y > currentTableHands.z) {
                                                                                                        currentStraightFlushCounts++;
                                                                                                        List<Transform> tempTFList1 = new List<Transform> ();
                                                                                                        tempTFList1.Add (own_DeckTransform_List[i]);
                                                                                                        tempTFList1.Add (own_DeckTransform_List[j]);
                                                                                                        tempTFList1.Add (own_DeckTransform_List[k]);
                                                                                                        tempTFList1.Add (own_DeckTransform_List[l]);
                                                                                                        tempTFList1.Add (own_DeckTransform_List[m]);
                                                                                                        smartTransform_List.Add (new List<Transform> (tempTFList1));
                                                                                                        tempTFList1.Clear ();
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        } else {
                                                                                            currentStraightFlushCounts++;
                                                                                            List<Transform> tempTFList1 = new List<Transform> ();
                                                                                            tempTFList1.Add (own_DeckTransform_List[i]);
                                                                                            tempTFList1.Add (own_DeckTransform_List[j]);
                                                                                            tempTFList1.Add (own_DeckTransform_List[k]);
                                                                                            tempTFList1.Add (own_DeckTransform_List[l]);
                                                                                            tempTFList1.Add (own_DeckTransform_List[m]);
                                                                                            smartTransform_List.Add (new List<Transform> (tempTFList1));
                                                                                            tempTFList1.Clear ();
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

                                            if (j >= tempList.Count - 1) {
                                                if (!tempBool4) {
                                                    tempBool4 = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // A straight same-y run from the starting rank. For example,
                                // starting at 3, it needs cards of rank 4, 5, 6 and 7, all with
                                // the same y as tempList[i].
                                default:
                                    bool tempBool5 = false;
                                    while (!tempBool5) {
                                        for (int j = 0; j < tempList.Count; j++) {
                                            if (tempList[j].x == tempList[i].x + 1) {
                                                for (int k = 0; k < tempList.Count; k++) {
                                                    if (tempList[k].x == tempList[i].x + 2) {
                                                        for (int l = 0; l < tempList.Count; l++) {
                                                            if (tempList[l].x == tempList[i].x + 3) {
                                                                for (int m = 0; m < tempList.Count; m++) {
                                                                    if (tempList[m].x == tempList[i].x + 4) {
                                                                        if (tempList[i].y == tempList[j].y) {
                                                                            if (tempList[i].y == tempList[k].y) {
                                                                                if (tempList[i].y == tempList[l].y) {
                                                                                    if (tempList[i].y == tempList[m].y) {
                                                                                        if (currentTableHands.x == 7 || currentTableHands.x == 0 || currentTableHands.x == 100) {
                                                                                            if (currentTableHands.x == 0) {
                                                                                                if (tempList[i].x == 1 && tempList[i].y == 1) {
                                                                                                    currentStraightFlushCounts++;
                                                                                                    List<Transform> tempTFList5 = new List<Transform> ();
                                                                                                    tempTFList5.Add (own_DeckTransform_List[i]);
                                                                                                    tempTFList5.Add (own_DeckTransform_List[j]);
                                                                                                    tempTFList5.Add (own_DeckTransform_List[k]);
                                                                                                    tempTFList5.Add (own_DeckTransform_List[l]);
                                                                                                    tempTFList5.Add (own_DeckTransform_List[m]);
                                                                                                    smartTransform_List.Add (new List<Transform> (tempTFList5));
                                                                                                    tempTFList5.Clear ();
                                                                                                }
                                                                                            } else {
                                                                                                // Against table kinds 7 and 100, the top card of the
                                                                                                // run in tempList[m] must beat w, or tie with w and
                                                                                                // have a y above z.
                                                                                                if (tempList[m].x > currentTableHands.w) {
                                                                                                    currentStraightFlushCounts++;
                                                                                                    List<Transform> tempTFList1 = new List<Transform> ();
                                                                                                    tempTFList1.Add (own_DeckTransform_List[i]);
                                                                                                    tempTFList1.Add (own_DeckTransform_List[j]);
                                                                                                    tempTFList1.Add (own_DeckTransform_List[k]);
                                                                                                    tempTFList1.Add (own_DeckTransform_List[l]);
                                                                                                    tempTFList1.Add (own_DeckTransform_List[m]);
                                                                                                    smartTransform_List.Add (new List<Transform> (tempTFList1));
                                                                                                    tempTFList1.Clear ();
                                                                                                } else if (tempList[m].x == currentTableHands.w) {
                                                                                                    if (tempList[m].y > currentTableHands.z) {
                                                                                                        currentStraightFlushCounts++;
                                                                                                        List<Transform> tempTFList1 = new List<Transform> ();
                                                                                                        tempTFList1.Add (own_DeckTransform_List[i]);
                                                                                                        tempTFList1.Add (own_DeckTransform_List[j]);
                                                                                                        tempTFList1.Add (own_DeckTransform_List[k]);
                                                                                                        tempTFList1.Add (own_DeckTransform_List[l]);
                                                                                                        tempTFList1.Add (own_DeckTransform_List[m]);
                                                                                                        smartTransform_List.Add (new List<Transform> (tempTFList1));
                                                                                                        tempTFList1.Clear ();
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        } else {
                                                                                            currentStraightFlushCounts++;
                                                                                            List<Transform> tempTFList5 = new List<Transform> ();
                                                                                            tempTFList5.Add (own_DeckTransform_List[i]);
                                                                                            tempTFList5.Add (own_DeckTransform_List[j]);
                                                                                            tempTFList5.Add (own_DeckTransform_List[k]);
                                                                                            tempTFList5.Add (own_DeckTransform_List[l]);
                                                                                            tempTFList5.Add (own_DeckTransform_List[m]);
                                                                                            smartTransform_List.Add (new List<Transform> (tempTFList5));
                                                                                            tempTFList5.Clear ();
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
                                            if (j >= tempList.Count - 1) {
                                                if (!tempBool5) {
                                                    tempBool5 = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    break;
                            }
                            break;
                    }
                }
                // HasStraight is called once per starting card, and its result is added up over
                // all i. The validation below accepts a five-card run only when this total is
                // exactly 1, so the total must describe a single run for a selection to pass.
                currentStraightCounts += HasStraight (tempList[i].x, tempList);
            }
            #endregion
            #region "Count Pairs and Pairs Buttons"
            // A window of four neighbours needs i + 3 to be a valid index. This bound prevents
            // reading past the end of tempList and of own_DeckTransform_List.
            if (i < tempList.Count - 3) {
                if (HasFourOfAKind (tempList[i].x, tempList[i + 1].x, tempList[i + 2].x, tempList[i + 3].x)) {
                    // Every entry whose rank differs from the four-card group is paired with it as
                    // the fifth card. currentFoAKCounts rises once for each such pairing. For
                    // example, if HasFourOfAKind accepts 7, 7, 7, 7 in the five-card list 7, 7, 7,
                    // 7, 9, only the 9 differs, so the count becomes 1, which is the value the
                    // five-card checks below test for.
                    for (int j = 0; j < tempList.Count; j++) {
                        if (tempList[j].x != tempList[i].x) {
                            if (tempList == own_Deck_List) {
                                switch (smart_Counter) {
                                    case "6":
                                        // The four-card group plus one other card is offered over
                                        // table kinds 6, 0 and 100, with their rules. Over any
                                        // other table kind it is offered unconditionally by the
                                        // else branch below.
                                        if (currentTableHands.x == 6 || currentTableHands.x == 0 || currentTableHands.x == 100) {
                                            if (currentTableHands.x == 0) {
                                                // On table kind 0, the five cards qualify if either
                                                // the group's first card or the fifth card is the
                                                // card with x 1 and y 1.
                                                if (tempList[i].x == 1 && tempList[i].y == 1 || tempList[j].x == 1 && tempList[j].y == 1) {
                                                    List<Transform> tempTFList1 = new List<Transform> ();
                                                    tempTFList1.Add (own_DeckTransform_List[i]);
                                                    tempTFList1.Add (own_DeckTransform_List[i + 1]);
                                                    tempTFList1.Add (own_DeckTransform_List[i + 2]);
                                                    tempTFList1.Add (own_DeckTransform_List[i + 3]);
                                                    tempTFList1.Add (own_DeckTransform_List[j]);
                                                    smartTransform_List.Add (new List<Transform> (tempTFList1));
                                                    tempTFList1.Clear ();
                                                }
                                            } else {
                                                // Against table kind 6 or 100, only the group's rank
                                                // is compared, with no tie-break on y. A group of
                                                // equal rank to currentTableHands.y is therefore not
                                                // offered here, although the button count below does
                                                // allow a tie-break.
                                                if (tempList[i].x > currentTableHands.y) {
                                                    List<Transform> tempTFList1 = new List<Transform> ();
                                                    tempTFList1.Add (own_DeckTransform_List[i]);
                                                    tempTFList1.Add (own_DeckTransform_List[i + 1]);
                                                    tempTFList1.Add (own_DeckTransform_List[i + 2]);
                                                    tempTFList1.Add (own_DeckTransform_List[i + 3]);
                                                    tempTFList1.Add (own_DeckTransform_List[j]);
                                                    smartTransform_List.Add (new List<Transform> (tempTFList1));
                                                    tempTFList1.Clear ();
                                                }
                                            }
                                        } else {
                                            List<Transform> tempTFList1 = new List<Transform> ();
                                            tempTFList1.Add (own_DeckTransform_List[i]);
                                            tempTFList1.Add (own_DeckTransform_List[i + 1]);
                                            tempTFList1.Add (own_DeckTransform_List[i + 2]);
                                            tempTFList1.Add (own_DeckTransform_List[i + 3]);
                                            tempTFList1.Add (own_DeckTransform_List[j]);
                                            smartTransform_List.Add (new List<Transform> (tempTFList1));
                                            tempTFList1.Clear ();
                                        }
                                        break;
                                }
                                // Counts, per fifth card, how many four-card plays the player
                                // could make against the table. For kind 0, the card with x 1 and
                                // y 1 must be included. Kind 100 accepts any group. Kind 6 needs a
                                // higher rank, or an equal rank and a higher y.
                                switch ((int)currentTableHands.x) {
                                    case 0:
                                        if (tempList[i].x == 1 && tempList[i].y == 1 || tempList[j].x == 1 && tempList[j].y == 1) {
                                            btn_foakCounts++;
                                        }
                                        break;
                                    case 100:
                                        btn_foakCounts++;
                                        break;
                                    case 6:
                                        if (tempList[i].x > currentTableHands.y) {
                                            btn_foakCounts++;
                                        } else {
                                            if (tempList[i].x == currentTableHands.y) {
                                                if (tempList[i].y > currentTableHands.z) {
                                                    btn_foakCounts++;
                                                }
                                            }
                                        }
                                        break;

                                    default:
                                        // Among the remaining table kinds, only 4, 5 and 8 let a
                                        // four-card group be counted, and they do so without any
                                        // rank comparison. Every other kind adds nothing to
                                        // btn_foakCounts.
                                        if (currentTableHands.x == 4 || currentTableHands.x == 5 || currentTableHands.x == 8) {
                                            btn_foakCounts++;
                                        }
                                        break;
                                }
                            }
                            currentFoAKCounts++;
                        }
                    }
                }
            }
            // The last index has no neighbour, so it is skipped. Each i and i + 1 pair is checked
            // once, so three equal neighbours form two overlapping pairs.
            if (i != tempList.Count - 1) {
                if (HasPair (tempList[i].x, tempList[i + 1].x)) {
                    if (tempList == own_Deck_List) {
                        switch (smart_Counter) {
                            case "2":
                                // Pairs are offered over table kinds 2, 0 and 100. A pair
                                // qualifies if its first card's rank beats currentTableHands.y, or
                                // if its second card ties on rank and beats the table's y on its
                                // own y. For example, with table y 9 and z 2, the pair (9, 1), (9,
                                // 3) qualifies through the second card.
                                if (currentTableHands.x == 2 || currentTableHands.x == 0 || currentTableHands.x == 100) {
                                    if (currentTableHands.x == 0) {
                                        // On table kind 0, only a pair whose first card has x 1
                                        // and y 1 is offered.
                                        if (tempList[i].x == 1 && tempList[i].y == 1) {
                                            List<Transform> tempTFList1 = new List<Transform> ();
                                            tempTFList1.Add (own_DeckTransform_List[i]);
                                            tempTFList1.Add (own_DeckTransform_List[i + 1]);
                                            smartTransform_List.Add (new List<Transform> (tempTFList1));
                                            tempTFList1.Clear ();
                                        }
                                    } else {
                                        if (tempList[i].x > currentTableHands.y) {
                                            List<Transform> tempTFList2 = new List<Transform> ();
                                            tempTFList2.Add (own_DeckTransform_List[i]);
                                            tempTFList2.Add (own_DeckTransform_List[i + 1]);
                                            smartTransform_List.Add (new List<Transform> (tempTFList2));
                                            tempTFList2.Clear ();
                                        } else if (tempList[i + 1].x == currentTableHands.y) {
                                            if (tempList[i + 1].y > currentTableHands.z) {
                                                List<Transform> tempTFList2 = new List<Transform> ();
                                                tempTFList2.Add (own_DeckTransform_List[i]);
                                                tempTFList2.Add (own_DeckTransform_List[i + 1]);
                                                smartTransform_List.Add (new List<Transform> (tempTFList2));
                                                tempTFList2.Clear ();
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                        // The same pair rules feed btn_pairCounts, and here the default branch
                        // applies to every table kind other than 0 and 100, not only to kind 2. So
                        // any pair that outranks currentTableHands.y is counted, whatever
                        // combination lies on the table.
                        switch ((int)currentTableHands.x) {
                            case 0:
                                if (tempList[i].x == 1 && tempList[i].y == 1) {
                                    btn_pairCounts++;
                                    // Under table kind 0, each neighbouring triple of a different
                                    // rank from the qualifying pair also raises
                                    // btn_fullHouseCounts. The count grows once per such triple
                                    // window.
                                    for (int j = 0; j < tempList.Count; j++) {
                                        if (j < tempList.Count - 2) {
                                            if (HasThreeOfAKind (tempList[j].x, tempList[j + 1].x, tempList[j + 2].x)) {
                                                if (tempList[j].x != tempList[i].x) {
                                                    btn_fullHouseCounts++;
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            case 100:
                                btn_pairCounts++;
                                break;
                            default:
                                if (tempList[i].x > currentTableHands.y) {
                                    btn_pairCounts++;
                                } else {
                                    if (tempList[i + 1].x == currentTableHands.y) {
                                        if (tempList[i + 1].y > currentTableHands.z) {
                                            btn_pairCounts++;
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    // Raised for every neighbouring pair found, whichever list is scanned. A
                    // two-card selection therefore reaches 1 only when its two entries form one
                    // pair; larger lists with several pairs give higher totals.
                    currentPairCounts++;
                }
            }
            // A window of three needs i + 2 to be a valid index. This bound keeps the reads of
            // tempList and own_DeckTransform_List inside both lists.
            if (i < tempList.Count - 2) {
                if (HasThreeOfAKind (tempList[i].x, tempList[i + 1].x, tempList[i + 2].x)) {
                    if (tempList == own_Deck_List) {
                        switch (smart_Counter) {
                            case "3":
                                // Triples are offered over table kinds 3, 0 and 100. Outside kind
                                // 0, only the triple's rank is compared with currentTableHands.y,
                                // so a triple equal in rank to the table's is not offered.
                                if (currentTableHands.x == 3 || currentTableHands.x == 0 || currentTableHands.x == 100) {
                                    if (currentTableHands.x == 0) {
                                        if (tempList[i].x == 1 && tempList[i].y == 1) {
                                            List<Transform> tempTFList1 = new List<Transform> ();
                                            tempTFList1.Add (own_DeckTransform_List[i]);
                                            tempTFList1.Add (own_DeckTransform_List[i + 1]);
                                            tempTFList1.Add (own_DeckTransform_List[i + 2]);
                                            smartTransform_List.Add (new List<Transform> (tempTFList1));
                                            tempTFList1.Clear ();
                                        }
                                    } else {
                                        if (tempList[i].x > currentTableHands.y) {
                                            List<Transform> tempTFList2 = new List<Transform> ();
                                            tempTFList2.Add (own_DeckTransform_List[i]);
                                            tempTFList2.Add (own_DeckTransform_List[i + 1]);
                                            tempTFList2.Add (own_DeckTransform_List[i + 2]);
                                            smartTransform_List.Add (new List<Transform> (tempTFList2));
                                            tempTFList2.Clear ();
                                        }
                                    }
                                }
                                break;
                            case "5":
                                // Pairs a triple at i with every neighbouring pair of a different
                                // rank elsewhere in the list, giving five-card candidates. One
                                // triple can appear in several candidates if the list holds
                                // several pairs.
                                for (int j = 0; j < tempList.Count; j++) {
                                    if (j != tempList.Count - 1) {
                                        if (tempList[j].x != tempList[i].x) {
                                            if (HasPair (tempList[j].x, tempList[j + 1].x)) {
                                                if (currentTableHands.x == 5 || currentTableHands.x == 0 || currentTableHands.x == 100) {
                                                    if (currentTableHands.x == 0) {
                                                        // On table kind 0, the five cards qualify if the
                                                        // triple's first card or the pair's first card has x
                                                        // 1 and y 1. Outside kind 0, only the triple's rank
                                                        // is compared with the table's y.
                                                        if (tempList[i].x == 1 && tempList[i].y == 1 || tempList[j].x == 1 && tempList[j].y == 1) {
                                                            List<Transform> tempTFList5 = new List<Transform> ();
                                                            tempTFList5.Add (own_DeckTransform_List[i]);
                                                            tempTFList5.Add (own_DeckTransform_List[i + 1]);
                                                            tempTFList5.Add (own_DeckTransform_List[i + 2]);
                                                            tempTFList5.Add (own_DeckTransform_List[j]);
                                                            tempTFList5.Add (own_DeckTransform_List[j + 1]);
                                                            smartTransform_List.Add (new List<Transform> (tempTFList5));
                                                            tempTFList5.Clear ();
                                                        }
                                                    } else {
                                                        if (tempList[i].x > currentTableHands.y) {
                                                            List<Transform> tempTFList1 = new List<Transform> ();
                                                            tempTFList1.Add (own_DeckTransform_List[i]);
                                                            tempTFList1.Add (own_DeckTransform_List[i + 1]);
                                                            tempTFList1.Add (own_DeckTransform_List[i + 2]);
                                                            tempTFList1.Add (own_DeckTransform_List[j]);
                                                            tempTFList1.Add (own_DeckTransform_List[j + 1]);
                                                            smartTransform_List.Add (new List<Transform> (tempTFList1));
                                                            tempTFList1.Clear ();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                        // btn_toakCounts and btn_fullHouseCounts are built together here. A
                        // full-house count is added for each neighbouring pair of a different
                        // rank, and only when the triple itself qualifies.
                        switch ((int)currentTableHands.x) {
                            case 0:
                                if (tempList[i].x == 1 && tempList[i].y == 1) {
                                    btn_toakCounts++;
                                    for (int j = 0; j < tempList.Count; j++) {
                                        if (j != tempList.Count - 1) {
                                            if (HasPair (tempList[j].x, tempList[j + 1].x)) {
                                                if (tempList[j].x != tempList[i].x) {
                                                    btn_fullHouseCounts++;
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            case 100:
                                btn_toakCounts++;
                                // Over table kind 100, every triple counts, and every
                                // different-ranked neighbouring pair adds a full-house count on
                                // top.
                                for (int j = 0; j < tempList.Count; j++) {
                                    if (j != tempList.Count - 1) {
                                        if (HasPair (tempList[j].x, tempList[j + 1].x)) {
                                            if (tempList[j].x != tempList[i].x) {
                                                btn_fullHouseCounts++;
                                            }
                                        }
                                    }
                                }
                                break;
                            default:
                                // For the remaining table kinds, only kinds 5, 4 and 8 add
                                // anything. Any kind not listed, kind 3 included, leaves both
                                // btn_toakCounts and btn_fullHouseCounts unchanged in this branch.
                                switch ((int)currentTableHands.x) {
                                    case 5:
                                        // Over table kind 5, the triple's third card is compared:
                                        // its rank must beat currentTableHands.y, or tie and have
                                        // a y above currentTableHands.z. Only then are its
                                        // pairings counted as full houses.
                                        if (tempList[i + 2].x > currentTableHands.y) {
                                            btn_toakCounts++;
                                            for (int j = 0; j < tempList.Count; j++) {
                                                if (j != tempList.Count - 1) {
                                                    if (HasPair (tempList[j].x, tempList[j + 1].x)) {
                                                        if (tempList[j].x != tempList[i].x) {
                                                            btn_fullHouseCounts++;
                                                        }
                                                    }
                                                }
                                            }
                                        } else {
                                            if (tempList[i + 2].x == currentTableHands.y) {
                                                if (tempList[i + 2].y > currentTableHands.z) {
                                                    btn_toakCounts++;
                                                    for (int j = 0; j < tempList.Count; j++) {
                                                        if (j != tempList.Count - 1) {
                                                            if (HasPair (tempList[j].x, tempList[j + 1].x)) {
                                                                if (tempList[j].x != tempList[i].x) {
                                                                    btn_fullHouseCounts++;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    case 4: case 8:
                                        // Over table kinds 4 and 8, btn_toakCounts is left alone,
                                        // and only the triple-with-pair combinations are counted,
                                        // without any rank comparison.
                                        for (int j = 0; j < tempList.Count; j++) {
                                            if (j != tempList.Count - 1) {
                                                if (HasPair (tempList[j].x, tempList[j + 1].x)) {
                                                    if (tempList[j].x != tempList[i].x) {
                                                        btn_fullHouseCounts++;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                }
                                break;
                        }
                    }
                    // Raised for every triple window, whichever list is scanned. Three-card
                    // selections below are accepted only when this equals 1, that is, one triple
                    // found by HasThreeOfAKind.
                    currentToAKCounts++;
                }
            }
            #endregion
        }

        #region "Can Player Play Hands"

        if (tempSelections.Count > 0) {
            // Both fields start cleared, so a selection that no branch accepts is refused.
            currentHands = Vector4.zero;
            canPlayHands = false;
            // The table kind is matched as text, so only whole values 0 to 7 and 100 are handled,
            // and any other kind leaves the selection refused. The counts checked here were built
            // from tempList, so they describe the selection only when tempList holds the selected
            // cards.
            switch (currentTableHands.x.ToString ()) {
                case "0":
                    switch (tempSelections.Count) {
                        // On table kind 0, a single card is accepted only if it is the card with x
                        // 1 and y 1. currentHands then records kind 1 together with that card's x
                        // and y.
                        case 1:
                            if (tempSelections[0].x == 1 && tempSelections[0].y == 1) {
                                currentHands = new Vector4 (1, tempSelections[0].x, tempSelections[0].y, 0);
                                canPlayHands = true;
                            } else {
                                currentHands = Vector4.zero;
                                canPlayHands = false;
                            }
                            break;
                        case 2:
                            if (currentPairCounts == 1) {
                                // Sorting by y ascending puts the lowest-y card first, so index 0
                                // must be the card with x 1 and y 1. currentHands then stores the
                                // other card. For example, (1, 1) and (1, 3) give currentHands (2,
                                // 1, 3, 0).
                                tempSelections.Sort ((a, b) => a.y.CompareTo (b.y));
                                if (tempSelections[0].x == 1 && tempSelections[0].y == 1) {
                                    currentHands = new Vector4 (2, tempSelections[1].x, tempSelections[1].y, 0);
                                    canPlayHands = true;
                                } else {
                                    currentHands = Vector4.zero;
                                    canPlayHands = false;
                                }
                            } else {
                                currentHands = Vector4.zero;
                                canPlayHands = false;
                            }
                            break;
                        case 3:
                            if (currentToAKCounts == 1) {
                                // Sorted by y, index 0 must again be the card with x 1 and y 1.
                                // That card's own x and y are stored as the triple's rank and
                                // tie-break.
                                tempSelections.Sort ((a, b) => a.y.CompareTo (b.y));
                                if (tempSelections[0].x == 1 && tempSelections[0].y == 1) {
                                    currentHands = new Vector4 (3, tempSelections[0].x, tempSelections[0].y, 0);
                                    canPlayHands = true;
                                } else {
                                    currentHands = Vector4.zero;
                                    canPlayHands = false;
                                }
                            } else {
                                currentHands = Vector4.zero;
                                canPlayHands = false;
                            }
                            break;
                        case 5:
                            if (currentStraightCounts == 1) {
                                // tempInt14 counts the selected cards sharing the first card's y,
                                // the first card included. Reaching 5 means all five share one y,
                                // and that choice decides between stored kind 7 and stored kind 4.
                                int tempInt14 = 0;
                                for (int i = 0; i < tempSelections.Count; i++) {
                                    if (tempSelections[i].y == tempSelections[0].y) {
                                        tempInt14++;
                                    }
                                }
                                if (tempInt14 >= 5) {
                                    // After sorting by rank, the three branches pick the top card.
                                    // A plain run uses index 4. A run with rank 1 and 13 but no 12
                                    // also uses index 4; for example, 1, 2, 3, 4, 13 stores w as
                                    // 13. A run holding 12 at index 3, as in 1, 2, 3, 12, 13,
                                    // stores the index-2 card, rank 3. Each branch also needs
                                    // index 0 to be x 1, y 1.
                                    tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                                    if (tempSelections[0].x == 1 && tempSelections[0].y == 1 && tempSelections[4].x != 13 && tempSelections[3].x != 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                        canPlayHands = true;
                                    } else if (tempSelections[0].x == 1 && tempSelections[0].y == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                        canPlayHands = true;
                                    } else if (tempSelections[0].x == 1 && tempSelections[0].y == 1 && tempSelections[3].x == 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x);
                                        canPlayHands = true;
                                    } else {
                                        currentHands = Vector4.zero;
                                        canPlayHands = false;
                                    }
                                } else {
                                    // The same top-card choice as above, but recorded as kind 4
                                    // because the five y values differ. On table kind 0, both
                                    // branches still require the card with x 1 and y 1 to sort
                                    // first.
                                    tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                                    if (tempSelections[0].x == 1 && tempSelections[0].y == 1 && tempSelections[4].x != 13 && tempSelections[3].x != 12) {
                                        currentHands = new Vector4 (4, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                        canPlayHands = true;
                                    } else if (tempSelections[0].x == 1 && tempSelections[0].y == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12) {
                                        currentHands = new Vector4 (4, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                        canPlayHands = true;
                                    } else if (tempSelections[0].x == 1 && tempSelections[0].y == 1 && tempSelections[3].x == 12) {
                                        currentHands = new Vector4 (4, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x);
                                        canPlayHands = true;
                                    } else {
                                        currentHands = Vector4.zero;
                                        canPlayHands = false;
                                    }
                                }
                            } else if (currentFoAKCounts == 1) {
                                // A four-card group plus one other card is accepted on table kind
                                // 0 as soon as any selected card has x 1 and y 1. That card's x
                                // and y are stored, whichever rank the group has. With no such
                                // card, the cleared state is kept.
                                for (int i = 0; i < tempSelections.Count; i++) {
                                    if (tempSelections[i].x == 1 && tempSelections[i].y == 1) {
                                        currentHands = new Vector4 (6, tempSelections[i].x, tempSelections[i].y, 0);
                                        canPlayHands = true;
                                        break;
                                    }
                                }
                            } else {
                                // Sorted by rank, a triple plus pair takes one of two shapes. In
                                // 4, 4, 4, 9, 9, the triple comes first and tempInt18 stays 0. In
                                // 5, 5, 9, 9, 9, the pair comes first and tempInt18 becomes 3,
                                // pointing inside the triple. Any other arrangement leaves
                                // tempBool18 false.
                                tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                                int tempInt18 = 0;
                                bool tempBool18 = false;
                                if (tempSelections[0].x == tempSelections[1].x && tempSelections[0].x == tempSelections[2].x) {
                                    tempInt18 = 0;
                                    if (tempSelections[3].x == tempSelections[4].x) {
                                        tempBool18 = true;
                                    }
                                } else if (tempSelections[0].x == tempSelections[1].x && tempSelections[0].x != tempSelections[2].x) {
                                    // Index 3 lies within the trailing triple at indices 2 to 4.
                                    // So both shapes store a card of the triple's rank in
                                    // currentHands.
                                    tempInt18 = 3;
                                    if (tempSelections[2].x == tempSelections[3].x && tempSelections[2].x == tempSelections[4].x) {
                                        tempBool18 = true;
                                    }
                                }
                                if (tempBool18) {
                                    // On table kind 0, the triple plus pair is accepted only when
                                    // the card with x 1 and y 1 is among the five. The stored rank
                                    // and y still come from the triple card at tempInt18.
                                    for (int i = 0; i < tempSelections.Count; i++) {
                                        if (tempSelections[i].x == 1 && tempSelections[i].y == 1) {
                                            currentHands = new Vector4 (5, tempSelections[tempInt18].x, tempSelections[tempInt18].y, 0);
                                            canPlayHands = true;
                                            break;
                                        }
                                    }
                                } else {
                                    currentHands = Vector4.zero;
                                    canPlayHands = false;
                                }
                            }
                            break;
                        case 13:
                            // After sorting by rank, index i must hold rank i + 1 for every
                            // position, so all 13 checks pass only for ranks 1 to 13 with one card
                            // each. For example, two rank-5 cards and no rank 6 shift every later
                            // position, so the count stays below 13.
                            tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                            dragonCounts = 0;
                            for (int i = 0; i < tempSelections.Count; i++) {
                                if (tempSelections[i].x == i + 1) {
                                    dragonCounts++;
                                }
                            }
                            if (dragonCounts >= 13) {
                                // This loop has no break, but it only ever assigns the same
                                // values. The thirteen cards are accepted on table kind 0 only if
                                // one of them has x 1 and y 1.
                                for (int i = 0; i < tempSelections.Count; i++) {
                                    if (tempSelections[i].x == 1 && tempSelections[i].y == 1) {
                                        currentHands = new Vector4 (13, 0, 0, 0);
                                        canPlayHands = true;
                                    }
                                }
                            } else {
                                canPlayHands = false;
                            }
                            break;
                        default:
                            currentHands = Vector4.zero;
                            canPlayHands = false;
                            break;
                    }
                    break;
                case "1":
                    switch (tempSelections.Count) {
                        case 1:

                            // Over a single card, the selected card must beat currentTableHands.y
                            // on rank, or tie on rank and beat currentTableHands.z on y. For
                            // example, over (1, 7, 2, 0), (8, 1) and (7, 3) pass, but (7, 2) is
                            // refused.
                            if (tempSelections[0].x > currentTableHands.y) {
                                currentHands = new Vector4 (1, tempSelections[0].x, tempSelections[0].y, 0);
                                canPlayHands = true;
                            } else if (tempSelections[0].x == currentTableHands.y && tempSelections[0].y > currentTableHands.z) {
                                currentHands = new Vector4 (1, tempSelections[0].x, tempSelections[0].y, 0);
                                canPlayHands = true;
                            } else {
                                currentHands = Vector4.zero;
                                canPlayHands = false;
                            }
                            break;
                        case 5:
                            // Over a single card, a five-card play is accepted only when it is a
                            // run with all five y values equal, or when it is a four-card group
                            // with one other card. A run with mixed y values leaves the cleared,
                            // refused state in place.
                            if (currentStraightCounts == 1) {
                                int tempInt11 = 0;
                                for (int i = 0; i < tempSelections.Count; i++) {
                                    if (tempSelections[i].y == tempSelections[0].y) {
                                        tempInt11++;
                                    }
                                }
                                if (tempInt11 >= 5) {
                                    // canPlayHands is set before the rank branches run. The
                                    // branches only choose which card becomes the stored top card,
                                    // using the same index 4 or index 2 rules as above.
                                    canPlayHands = true;
                                    tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                                    if (tempSelections[4].x != 13 && tempSelections[3].x != 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                    } else if (tempSelections[0].x == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                    } else if (tempSelections[0].x == 1 && tempSelections[3].x == 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x);
                                    }
                                }
                            } else if (currentFoAKCounts == 1) {
                                // The stored rank and y come from the last neighbouring pair of
                                // equal ranks in the selection's current order, which is not
                                // sorted in this branch. For example, the order 7, 7, 7, 7, 9
                                // stores the card at index 2, because each later match overwrites
                                // the earlier one.
                                canPlayHands = true;
                                for (int i = 0; i < tempSelections.Count; i++) {
                                    if (i < tempSelections.Count - 1) {
                                        if (tempSelections[i].x == tempSelections[i + 1].x) {
                                            currentHands = new Vector4 (6, tempSelections[i].x, tempSelections[i].y, 0);
                                        }
                                    }
                                }
                            } else {
                                currentHands = Vector4.zero;
                                canPlayHands = false;
                            }
                            break;
                        case 13:
                            // On every table kind from 1 to 7, and on kind 100, thirteen ranks
                            // from 1 to 13 are accepted without the card with x 1 and y 1. Only
                            // table kind 0 asks for that card.
                            tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                            dragonCounts = 0;
                            for (int i = 0; i < tempSelections.Count; i++) {
                                if (tempSelections[i].x == i + 1) {
                                    dragonCounts++;
                                }
                            }
                            if (dragonCounts >= 13) {
                                currentHands = new Vector4 (13, 0, 0, 0);
                                canPlayHands = true;
                            } else {
                                canPlayHands = false;
                            }
                            break;
                        default:
                            currentHands = Vector4.zero;
                            canPlayHands = false;
                            break;
                    }
                    break;
                case "2":
                    switch (tempSelections.Count) {
                        case 2:
                            if (currentPairCounts == 1) {
                                // Sorting by y descending puts the higher-y card of the pair
                                // first, and only that card is compared with the table. For
                                // example, a selected pair (9, 1), (9, 4) over table y 9 and z 3
                                // passes, because 4 beats 3.
                                tempSelections.Sort ((a, b) => b.y.CompareTo (a.y));
                                if (tempSelections[0].x > currentTableHands.y) {
                                    currentHands = new Vector4 (2, tempSelections[0].x, tempSelections[0].y, 0);
                                    canPlayHands = true;
                                } else if (tempSelections[0].x == currentTableHands.y && tempSelections[0].y > currentTableHands.z) {
                                    currentHands = new Vector4 (2, tempSelections[0].x, tempSelections[0].y, 0);
                                    canPlayHands = true;
                                } else {
                                    currentHands = Vector4.zero;
                                    canPlayHands = false;
                                }
                            } else {

                                currentHands = Vector4.zero;
                                canPlayHands = false;
                            }
                            break;
                        case 5:
                            // Over a pair, the five-card rules are the same as over a single card.
                            // Only a same-y run or a four-card group with one other card is
                            // accepted.
                            if (currentStraightCounts == 1) {
                                int tempInt11 = 0;
                                for (int i = 0; i < tempSelections.Count; i++) {
                                    if (tempSelections[i].y == tempSelections[0].y) {
                                        tempInt11++;
                                    }
                                }
                                if (tempInt11 >= 5) {
                                    canPlayHands = true;
                                    tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                                    if (tempSelections[4].x != 13 && tempSelections[3].x != 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                    } else if (tempSelections[0].x == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                    } else if (tempSelections[0].x == 1 && tempSelections[3].x == 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x);
                                    }
                                }
                            } else if (currentFoAKCounts == 1) {
                                canPlayHands = true;
                                for (int i = 0; i < tempSelections.Count; i++) {
                                    if (i < tempSelections.Count - 1) {
                                        if (tempSelections[i].x == tempSelections[i + 1].x) {
                                            currentHands = new Vector4 (6, tempSelections[i].x, tempSelections[i].y, 0);
                                        }
                                    }
                                }
                            } else {
                                currentHands = Vector4.zero;
                                canPlayHands = false;
                            }
                            break;
                        case 13:
                            tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                            dragonCounts = 0;
                            for (int i = 0; i < tempSelections.Count; i++) {
                                if (tempSelections[i].x == i + 1) {
                                    dragonCounts++;
                                }
                            }
                            if (dragonCounts >= 13) {
                                currentHands = new Vector4 (13, 0, 0, 0);
                                canPlayHands = true;
                            } else {
                                canPlayHands = false;
                            }
                            break;
                        default:
                            currentHands = Vector4.zero;
                            canPlayHands = false;
                            break;
                    }
                    break;
                case "3":
                    switch (tempSelections.Count) {
                        case 3:
                            // Over a triple, only the rank of the card at index 0 is compared, in
                            // whatever order the selection arrived. No y tie-break applies, so a
                            // triple of equal rank is refused.
                            if (currentToAKCounts == 1) {

                                if (tempSelections[0].x > currentTableHands.y) {
                                    currentHands = new Vector4 (3, tempSelections[0].x, tempSelections[0].y, 0);
                                    canPlayHands = true;
                                } else {
                                    currentHands = Vector4.zero;
                                    canPlayHands = false;
                                }
                            } else {
                                currentHands = Vector4.zero;
                                canPlayHands = false;
                            }
                            break;
                        case 5:
                            // Over a triple, five cards are accepted only as a same-y run or as a
                            // four-card group with one other card. A triple with a pair, or a
                            // mixed-y run, is refused.
                            if (currentStraightCounts == 1) {
                                int tempInt11 = 0;
                                for (int i = 0; i < tempSelections.Count; i++) {
                                    if (tempSelections[i].y == tempSelections[0].y) {
                                        tempInt11++;
                                    }
                                }
                                if (tempInt11 >= 5) {
                                    canPlayHands = true;
                                    tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                                    if (tempSelections[4].x != 13 && tempSelections[3].x != 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                    } else if (tempSelections[0].x == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                    } else if (tempSelections[0].x == 1 && tempSelections[3].x == 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x);
                                    }
                                }
                            } else if (currentFoAKCounts == 1) {
                                canPlayHands = true;
                                for (int i = 0; i < tempSelections.Count; i++) {
                                    if (i < tempSelections.Count - 1) {
                                        if (tempSelections[i].x == tempSelections[i + 1].x) {
                                            currentHands = new Vector4 (6, tempSelections[i].x, tempSelections[i].y, 0);
                                        }
                                    }
                                }
                            } else {
                                currentHands = Vector4.zero;
                                canPlayHands = false;
                            }
                            break;
                        case 13:
                            tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                            dragonCounts = 0;
                            for (int i = 0; i < tempSelections.Count; i++) {
                                if (tempSelections[i].x == i + 1) {
                                    dragonCounts++;
                                }
                            }
                            if (dragonCounts >= 13) {
                                currentHands = new Vector4 (13, 0, 0, 0);
                                canPlayHands = true;
                            } else {
                                canPlayHands = false;
                            }
                            break;
                        default:
                            currentHands = Vector4.zero;
                            canPlayHands = false;
                            break;
                    }
                    break;
                case "4":
                    switch (tempSelections.Count) {
                        case 5:
                            if (currentStraightCounts == 1) {
                                int tempInt14 = 0;
                                for (int i = 0; i < tempSelections.Count; i++) {
                                    if (tempSelections[i].y == tempSelections[0].y) {
                                        tempInt14++;
                                    }
                                }
                                // Over a mixed-y run, a same-y run is accepted regardless of
                                // ranks, and is recorded as kind 7 using the same top-card rules.
                                if (tempInt14 >= 5) {
                                    canPlayHands = true;
                                    tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                                    if (tempSelections[4].x != 13 && tempSelections[3].x != 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                    } else if (tempSelections[0].x == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                    } else if (tempSelections[0].x == 1 && tempSelections[3].x == 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x);
                                    }
                                } else {
                                    // A plain run must beat the table run's top rank in w, or tie
                                    // with it and have a higher y than z. For example, over w 9
                                    // and z 2, the run 6 to 10 passes, and 5 to 9 passes only if
                                    // its rank-9 card has a y above 2.
                                    tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                                    if (tempSelections[4].x != 13 && tempSelections[3].x != 12) {
                                        if (tempSelections[4].x > currentTableHands.w) {
                                            currentHands = new Vector4 (4, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                            canPlayHands = true;
                                        } else if (tempSelections[4].x == currentTableHands.w && tempSelections[4].y > currentTableHands.z) {
                                            currentHands = new Vector4 (4, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                            canPlayHands = true;
                                        } else {
                                            currentHands = Vector4.zero;
                                            canPlayHands = false;
                                        }
                                    } else if (tempSelections[0].x == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12) {
                                        if (tempSelections[0].x == currentTableHands.y) {
                                            if (tempSelections[4].x == currentTableHands.w) {
                                                if (tempSelections[4].y < currentTableHands.z) {
                                                    currentHands = Vector4.zero;
                                                    canPlayHands = false;
                                                    // This break leaves the switch on
                                                    // tempSelections.Count, so the kind 4 assignment
                                                    // after the nested ifs is skipped and the refusal
                                                    // stands.
                                                    break;
                                                }
                                            }
                                        }
                                        currentHands = new Vector4 (4, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                        canPlayHands = true;
                                    } else if (tempSelections[0].x == 1 && tempSelections[3].x == 12) {
                                        // A run holding 12 at index 3 is accepted only if the
                                        // table run also starts at rank 1, ends at the same
                                        // index-2 rank, and this run's index-2 card has a higher y
                                        // than z. Every other case falls through to the refusal.
                                        if (tempSelections[0].x == currentTableHands.y) {
                                            if (tempSelections[2].x == currentTableHands.w) {
                                                if (tempSelections[2].y > currentTableHands.z) {
                                                    currentHands = new Vector4 (4, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x);
                                                    canPlayHands = true;
                                                    break;
                                                }
                                            }
                                        }
                                        currentHands = Vector4.zero;
                                        canPlayHands = false;
                                    }
                                }
                            } else if (currentFoAKCounts == 1) {
                                // Over a run, a four-card group with one other card is accepted
                                // with no rank check. The stored card again comes from the last
                                // neighbouring equal pair in the selection's current order.
                                canPlayHands = true;
                                for (int i = 0; i < tempSelections.Count; i++) {
                                    if (i < tempSelections.Count - 1) {
                                        if (tempSelections[i].x == tempSelections[i + 1].x) {
                                            currentHands = new Vector4 (6, tempSelections[i].x, tempSelections[i].y, 0);
                                        }
                                    }
                                }
                            } else {
                                currentHands = Vector4.zero;
                                canPlayHands = false;
                            }
                            break;
                        case 13:
                            tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                            dragonCounts = 0;
                            for (int i = 0; i < tempSelections.Count; i++) {
                                if (tempSelections[i].x == i + 1) {
                                    dragonCounts++;
                                }
                            }
                            if (dragonCounts >= 13) {
                                currentHands = new Vector4 (13, 0, 0, 0);
                                canPlayHands = true;
                            } else {
                                canPlayHands = false;
                            }
                            break;
                        default:
                            currentHands = Vector4.zero;
                            canPlayHands = false;
                            break;
                    }
                    break;
                case "5":
                    switch (tempSelections.Count) {
                        case 5:
                            // Over a triple with a pair, a same-y run and a four-card group with
                            // one other card are both accepted without rank checks. The else
                            // branch handles a triple with a pair of its own.
                            if (currentStraightCounts == 1) {
                                int tempInt14 = 0;
                                for (int i = 0; i < tempSelections.Count; i++) {
                                    if (tempSelections[i].y == tempSelections[0].y) {
                                        tempInt14++;
                                    }
                                }
                                if (tempInt14 >= 5) {
                                    canPlayHands = true;
                                    tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                                    if (tempSelections[4].x != 13 && tempSelections[3].x != 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                    } else if (tempSelections[0].x == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                    } else if (tempSelections[0].x == 1 && tempSelections[3].x == 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x);
                                    }
                                }
                            } else if (currentFoAKCounts == 1) {
                                canPlayHands = true;
                                for (int i = 0; i < tempSelections.Count; i++) {
                                    if (i < tempSelections.Count - 1) {
                                        if (tempSelections[i].x == tempSelections[i + 1].x) {
                                            currentHands = new Vector4 (6, tempSelections[i].x, tempSelections[i].y, 0);
                                        }
                                    }
                                }
                            } else {
                                tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                                int tempInt18 = 0;
                                bool tempBool18 = false;
                                if (tempSelections[0].x == tempSelections[1].x && tempSelections[0].x == tempSelections[2].x) {
                                    tempInt18 = 0;
                                    if (tempSelections[3].x == tempSelections[4].x) {
                                        tempBool18 = true;
                                    }
                                } else if (tempSelections[0].x == tempSelections[1].x && tempSelections[0].x != tempSelections[2].x) {
                                    tempInt18 = 3;
                                    if (tempSelections[2].x == tempSelections[3].x && tempSelections[2].x == tempSelections[4].x) {
                                        tempBool18 = true;
                                    }
                                }
                                if (tempBool18) {
                                    // Only the triple's rank decides, with no tie-break. For
                                    // example, over a table y of 8, the selection 4, 4, 9, 9, 9
                                    // gives tempInt18 3, and the rank 9 beats 8, so currentHands
                                    // becomes (5, 9, that card's y, 0).
                                    if (tempSelections[tempInt18].x > currentTableHands.y) {
                                        currentHands = new Vector4 (5, tempSelections[tempInt18].x, tempSelections[tempInt18].y, 0);
                                        canPlayHands = true;
                                    } else {
                                        currentHands = Vector4.zero;
                                        canPlayHands = false;
                                    }
                                } else {
                                    currentHands = Vector4.zero;
                                    canPlayHands = false;
                                }
                            }
                            break;
                        case 13:
                            tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                            dragonCounts = 0;
                            for (int i = 0; i < tempSelections.Count; i++) {
                                if (tempSelections[i].x == i + 1) {
                                    dragonCounts++;
                                }
                            }
                            if (dragonCounts >= 13) {
                                currentHands = new Vector4 (13, 0, 0, 0);
                                canPlayHands = true;
                            } else {
                                canPlayHands = false;
                            }
                            break;
                        default:
                            currentHands = Vector4.zero;
                            canPlayHands = false;
                            break;
                    }
                    break;
                case "6":
                    switch (tempSelections.Count) {
                        case 5:
                            // Over a four-card group, a same-y run is accepted without any rank
                            // comparison.
                            if (currentStraightCounts == 1) {
                                int tempInt14 = 0;
                                for (int i = 0; i < tempSelections.Count; i++) {
                                    if (tempSelections[i].y == tempSelections[0].y) {
                                        tempInt14++;
                                    }
                                }
                                if (tempInt14 >= 5) {
                                    canPlayHands = true;
                                    tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                                    if (tempSelections[4].x != 13 && tempSelections[3].x != 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                    } else if (tempSelections[0].x == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                    } else if (tempSelections[0].x == 1 && tempSelections[3].x == 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x);
                                    }
                                }
                            } else if (currentFoAKCounts == 1) {
                                for (int i = 0; i < tempSelections.Count; i++) {
                                    if (i < tempSelections.Count - 1) {
                                        // Each neighbouring equal pair in the selection's current
                                        // order decides again, so the last one wins. With the
                                        // order 9, 9, 9, 9, 4, the match at index 2 gives the
                                        // result, a rank of 9 compared with currentTableHands.y,
                                        // and a later mismatch could turn an earlier acceptance
                                        // into a refusal.
                                        if (tempSelections[i].x == tempSelections[i + 1].x) {
                                            if (tempSelections[i].x > currentTableHands.y) {
                                                currentHands = new Vector4 (6, tempSelections[i].x, tempSelections[i].y, 0);
                                                canPlayHands = true;
                                            } else {
                                                currentHands = Vector4.zero;
                                                canPlayHands = false;
                                            }
                                        }
                                    }
                                }
                            } else {
                                currentHands = Vector4.zero;
                                canPlayHands = false;
                            }
                            break;
                        case 13:
                            tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                            dragonCounts = 0;
                            for (int i = 0; i < tempSelections.Count; i++) {
                                if (tempSelections[i].x == i + 1) {
                                    dragonCounts++;
                                }
                            }
                            if (dragonCounts >= 13) {
                                currentHands = new Vector4 (13, 0, 0, 0);
                                canPlayHands = true;
                            } else {
                                canPlayHands = false;
                            }
                            break;
                        default:
                            currentHands = Vector4.zero;
                            canPlayHands = false;
                            break;
                    }
                    break;
                case "7":
                    switch (tempSelections.Count) {
                        case 5:
                            // Over a same-y run, the count of cards sharing the first card's y is
                            // taken before sorting. Both conditions must hold: exactly one run
                            // counted, and all five y values equal.
                            int tempInt16 = 0;
                            for (int i = 0; i < tempSelections.Count; i++) {
                                if (tempSelections[i].y == tempSelections[0].y) {
                                    tempInt16++;
                                }
                            }
                            if (currentStraightCounts == 1 && tempInt16 >= 5) {
                                tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                                if (tempSelections[4].x != 13 && tempSelections[3].x != 12) {
                                    // A plain same-y run must beat the table on both its lowest
                                    // and its top rank, or match both and have a higher top y. For
                                    // example, over (7, 3, 2, 7), the run 4 to 8 passes, and the
                                    // run 3 to 7 passes only if its rank-7 card has a y above 2.
                                    if (tempSelections[0].x > currentTableHands.y && tempSelections[4].x > currentTableHands.w || tempSelections[0].x == currentTableHands.y && tempSelections[4].x == currentTableHands.w && tempSelections[4].y > currentTableHands.z) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                        canPlayHands = true;
                                    } else {
                                        currentHands = Vector4.zero;
                                        canPlayHands = false;
                                    }
                                } else if (tempSelections[0].x == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12) {
                                    // These wrap cases follow the same rules as over a mixed-y
                                    // run. The 1-to-13 wrap is refused only on an exact rank match
                                    // with a lower top y, and the wrap holding 12 needs an exact
                                    // rank match and a higher y.
                                    if (tempSelections[0].x == currentTableHands.y) {
                                        if (tempSelections[4].x == currentTableHands.w) {
                                            if (tempSelections[4].y < currentTableHands.z) {
                                                currentHands = Vector4.zero;
                                                canPlayHands = false;
                                                break;
                                            }
                                        }
                                    }
                                    currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                    canPlayHands = true;
                                } else if (tempSelections[0].x == 1 && tempSelections[3].x == 12) {
                                    if (tempSelections[0].x == currentTableHands.y) {
                                        if (tempSelections[2].x == currentTableHands.w) {
                                            if (tempSelections[2].y > currentTableHands.z) {
                                                currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x);
                                                canPlayHands = true;
                                                break;
                                            }
                                        }
                                    }
                                    currentHands = Vector4.zero;
                                    canPlayHands = false;
                                }
                            } else {
                                currentHands = Vector4.zero;
                                canPlayHands = false;
                            }
                            break;
                        case 13:
                            tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                            dragonCounts = 0;
                            for (int i = 0; i < tempSelections.Count; i++) {
                                if (tempSelections[i].x == i + 1) {
                                    dragonCounts++;
                                }
                            }
                            if (dragonCounts >= 13) {
                                currentHands = new Vector4 (13, 0, 0, 0);
                                canPlayHands = true;
                            } else {
                                canPlayHands = false;
                            }
                            break;
                        default:
                            currentHands = Vector4.zero;
                            canPlayHands = false;
                            break;
                    }
                    break;
                case "100":
                    switch (tempSelections.Count) {
                        case 1:
                            // Over kind 100, singles, pairs, triples and triples with pairs use
                            // the same rank and tie-break comparisons as over their own kinds.
                            // None of them needs the card with x 1 and y 1.
                            if (tempSelections[0].x > currentTableHands.y) {
                                currentHands = new Vector4 (1, tempSelections[0].x, tempSelections[0].y, 0);
                                canPlayHands = true;
                            } else if (tempSelections[0].x == currentTableHands.y && tempSelections[0].y > currentTableHands.z) {
                                currentHands = new Vector4 (1, tempSelections[0].x, tempSelections[0].y, 0);
                                canPlayHands = true;
                            } else {
                                currentHands = Vector4.zero;
                                canPlayHands = false;
                            }
                            break;
                        case 2:
                            if (currentPairCounts == 1) {
                                // Sorting by y descending puts the pair's higher-y card first. Its
                                // rank must beat the table's y, or tie and have a y above z. For
                                // example, over y 5 and z 2, the pair (5, 1), (5, 3) passes.
                                tempSelections.Sort ((a, b) => b.y.CompareTo (a.y));
                                if (tempSelections[0].x > currentTableHands.y) {
                                    currentHands = new Vector4 (2, tempSelections[0].x, tempSelections[0].y, 0);
                                    canPlayHands = true;
                                } else if (tempSelections[0].x == currentTableHands.y) {
                                    if (tempSelections[0].y > currentTableHands.z) {
                                        currentHands = new Vector4 (2, tempSelections[0].x, tempSelections[0].y, 0);
                                        canPlayHands = true;
                                    } else {
                                        currentHands = Vector4.zero;
                                        canPlayHands = false;
                                    }
                                } else {
                                    currentHands = Vector4.zero;
                                    canPlayHands = false;
                                }
                            } else {
                                currentHands = Vector4.zero;
                                canPlayHands = false;
                            }
                            break;
                        case 3:
                            if (currentToAKCounts == 1) {
                                // The triple is compared only by the rank of the card at index 0,
                                // in the selection's arrival order. A tie in rank is refused.
                                if (tempSelections[0].x > currentTableHands.y) {
                                    currentHands = new Vector4 (3, tempSelections[0].x, tempSelections[0].y, 0);
                                    canPlayHands = true;
                                } else {
                                    currentHands = Vector4.zero;
                                    canPlayHands = false;
                                }
                            } else {
                                currentHands = Vector4.zero;
                                canPlayHands = false;
                            }
                            break;
                        case 5:
                            if (currentStraightCounts == 1) {
                                int tempInt11 = 0;
                                for (int i = 0; i < tempSelections.Count; i++) {
                                    if (tempSelections[i].y == tempSelections[0].y) {
                                        tempInt11++;
                                    }
                                }
                                if (tempInt11 >= 5) {
                                    canPlayHands = true;
                                    tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                                    if (tempSelections[4].x != 13 && tempSelections[3].x != 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                    } else if (tempSelections[0].x == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                    } else if (tempSelections[0].x == 1 && tempSelections[3].x == 12) {
                                        currentHands = new Vector4 (7, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x);
                                    }
                                } else {
                                    // Over kind 100, a mixed-y run is accepted with no comparison
                                    // to the table. It is recorded as kind 4, with the same choice
                                    // of top card by sorted index as elsewhere.
                                    tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                                    if (tempSelections[4].x != 13 && tempSelections[3].x != 12) {
                                        currentHands = new Vector4 (4, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                        canPlayHands = true;
                                    } else if (tempSelections[0].x == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12) {
                                        currentHands = new Vector4 (4, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x);
                                        canPlayHands = true;
                                    } else if (tempSelections[0].x == 1 && tempSelections[3].x == 12) {
                                        currentHands = new Vector4 (4, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x);
                                        canPlayHands = true;
                                    }
                                }
                            } else if (currentFoAKCounts == 1) {
                                // Over kind 100, a four-card group with one other card is accepted
                                // with no rank check. The stored card comes from the last
                                // neighbouring equal pair in the selection's current order.
                                canPlayHands = true;
                                for (int i = 0; i < tempSelections.Count; i++) {
                                    if (i < tempSelections.Count - 1) {
                                        if (tempSelections[i].x == tempSelections[i + 1].x) {
                                            currentHands = new Vector4 (6, tempSelections[i].x, tempSelections[i].y, 0);
                                        }
                                    }
                                }
                            } else {
                                tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                                int tempInt18 = 0;
                                bool tempBool18 = false;
                                if (tempSelections[0].x == tempSelections[1].x && tempSelections[0].x == tempSelections[2].x) {
                                    tempInt18 = 0;
                                    if (tempSelections[3].x == tempSelections[4].x) {
                                        tempBool18 = true;
                                    }
                                } else if (tempSelections[0].x == tempSelections[1].x && tempSelections[0].x != tempSelections[2].x) {
                                    tempInt18 = 3;
                                    if (tempSelections[2].x == tempSelections[3].x && tempSelections[2].x == tempSelections[4].x) {
                                        tempBool18 = true;
                                    }
                                }
                                if (tempBool18) {
                                    // As over kind 5, the triple's rank must strictly beat
                                    // currentTableHands.y. For example, over y 6, the selection 6,
                                    // 6, 6, 2, 2 is refused, while 7, 7, 7, 2, 2 is accepted.
                                    if (tempSelections[tempInt18].x > currentTableHands.y) {
                                        currentHands = new Vector4 (5, tempSelections[tempInt18].x, tempSelections[tempInt18].y, 0);
                                        canPlayHands = true;
                                    } else {
                                        currentHands = Vector4.zero;
                                        canPlayHands = false;
                                    }
                                } else {
                                    currentHands = Vector4.zero;
                                    canPlayHands = false;
                                }
                            }
                            break;
                        case 13:
                            // Over kind 100, thirteen cards of ranks 1 to 13, one card per rank,
                            // are accepted without needing the card with x 1 and y 1.
                            tempSelections.Sort ((a, b) => a.x.CompareTo (b.x));
                            dragonCounts = 0;
                            for (int i = 0; i < tempSelections.Count; i++) {
                                if (tempSelections[i].x == i + 1) {
                                    dragonCounts++;
                                }
                            }
                            if (dragonCounts >= 13) {
                                currentHands = new Vector4 (13, 0, 0, 0);
                                canPlayHands = true;
                            } else {
                                canPlayHands = false;
                            }
                            break;
                        default:
                            currentHands = Vector4.zero;
                            canPlayHands = false;
                            break;
                    }
                    break;
            }
        } else {
            // An empty selection clears the result, so nothing left from an earlier call can make
            // an empty play look valid.
            currentHands = Vector4.zero;
            canPlayHands = false;
        }
        #endregion
    }
}
