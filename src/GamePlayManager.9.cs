/*
 * Classifies a player's selected cards and decides whether they may be played against the hand now
 * on the table. SimHandsCheck first scans tempList with the HasPair, HasThreeOfAKind,
 * HasFourOfAKind and HasStraight helpers and stores the tallies in the shared current*Counts
 * fields. It then switches on the type code in tempCurrentTableHands.x and on how many cards are
 * selected. It writes the verdict to currentHands as (type code, card x, card y, top x), or
 * Vector4.zero when the play is refused. Callers read currentHands after the call, and
 * tempSelections comes back reordered, because the branches sort it in place.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class GamePlayManager : MonoBehaviour
{
    #region Simulation
    /// <summary>
    /// In both lists, x is compared as the main key and y as the tie-breaker, and z is never read.
    /// The pattern counts come only from tempList, while the shape checks below read
    /// tempSelections. The two lists must therefore hold the same cards for the "== 1" tests to
    /// describe the selection being judged.
    /// </summary>
    private void SimHandsCheck(List<Vector3> tempList, List<Vector3> tempSelections)
    { 
        // All five counters are reset on each call because the loop below only increments them.
        // Without the reset, values from an earlier check would carry over and make the "== 1"
        // tests fail.
        currentPairCounts = 0; currentToAKCounts = 0; currentFoAKCounts = 0; currentStraightCounts = 0; currentStraightFlushCounts = 0;

        // Each helper is given neighbouring entries only (i, i+1, i+2, i+3). A pair or run is
        // therefore seen only where matching cards sit next to each other, so the counts depend on
        // the order of tempList.
        for (int i = 0; i < tempList.Count; i++)
        {
            // HasStraight is called once per card, starting from that card's x, and its int
            // results are summed. The five-card branches accept a straight only when the sum is
            // exactly 1. Lists shorter than five skip the call and leave the count at 0.
            if (tempList.Count >= 5) { currentStraightCounts += HasStraight(tempList[i].x, tempList); } 

            // The bound keeps i+3 inside the list. With fewer than four cards no window exists and
            // the four-of-a-kind count stays 0.
            if (i < tempList.Count - 3)
            {
                if (HasFourOfAKind(tempList[i].x, tempList[i + 1].x, tempList[i + 2].x, tempList[i + 3].x))
                {
                    // For a window that HasFourOfAKind accepts, this counts the cards whose x
                    // differs from the window's first card. Example: with x values 6,6,6,6,9 and
                    // the window at i=0 accepted, one card differs, so currentFoAKCounts becomes
                    // 1. Four cards alone give 0, which the "== 1" tests reject.
                    for (int j = 0; j < tempList.Count; j++)
                    {
                        if (tempList[j].x != tempList[i].x)
                        {
                            currentFoAKCounts++;
                        }
                    }
                }
            }
            // Each accepted window of three adjacent entries adds one. Overlapping windows each
            // count, so a longer run can push the total past the exactly-1 required by the
            // three-card branches.
            if (i < tempList.Count - 2)
            {
                if (HasThreeOfAKind(tempList[i].x, tempList[i + 1].x, tempList[i + 2].x))
                {
                    currentToAKCounts++;
                }
            }

            // The last index has no neighbour, and skipping it keeps i+1 in range. Each accepted
            // adjacent pair adds one, and the two-card branches need exactly one.
            if (i != tempList.Count - 1)
            {
                if (HasPair(tempList[i].x, tempList[i + 1].x))
                {
                    currentPairCounts++;
                }
            }
        }

        // An empty selection skips every check and ends with currentHands at zero.
        if (tempSelections.Count > 0)
        {
            // currentHands starts cleared, so a selection that no branch accepts may not be played.
            currentHands = Vector4.zero;
            // The switch is on the table's type code as text. float.ToString turns whole numbers
            // such as 0 or 100 into "0" and "100". Any code not listed, fractional ones included,
            // falls to the default at the bottom, which leaves currentHands zero.
            switch (tempCurrentTableHands.x.ToString())
            {
                // Type 0 compares nothing against the table. Instead, every play accepted in this
                // section must contain the card whose x is 1 and whose y is 1.
                case "0":
                    // The inner switch is on selection count. Counts not listed here (4, 6 to 12,
                    // above 13) fall to the default and are refused.
                    switch (tempSelections.Count.ToString())
                    {
                        case "1":
                            // A single is accepted here only when it is the (1,1) card. The result
                            // has type 1 and records that card.
                            if (tempSelections[0].x == 1 && tempSelections[0].y == 1) { currentHands = new Vector4(1, tempSelections[0].x, tempSelections[0].y, 0); }
                            else { currentHands = Vector4.zero; }
                            break;
                        case "2":
                            if (currentPairCounts == 1)
                            {
                                // The ascending y sort puts the lower-y card first. The pair is
                                // accepted only if that card is (1,1), and the other card [1] is
                                // recorded. Example: selections (1,3),(1,1) sort to (1,1),(1,3),
                                // giving (2,1,3,0).
                                tempSelections.Sort((a, b) => a.y.CompareTo(b.y)); // 依据 y 排序
                                if (tempSelections[0].x == 1 && tempSelections[0].y == 1) { currentHands = new Vector4(2, tempSelections[1].x, tempSelections[1].y, 0); }
                                else { currentHands = Vector4.zero; } 
                            }
                            else
                            {
                                currentHands = Vector4.zero;
                            }
                            break;
                        case "3":
                            // Three cards need exactly one accepted three-window in tempList.
                            if (currentToAKCounts == 1)
                            {
                                tempSelections.Sort((a, b) => a.y.CompareTo(b.y)); // 依据 y 排序
                                // After the y sort, [0] is the recorded card, so an accepted three
                                // stores (1,1) itself.
                                if (tempSelections[0].x == 1 && tempSelections[0].y == 1) { currentHands = new Vector4(3, tempSelections[0].x, tempSelections[0].y, 0); }
                                else { currentHands = Vector4.zero; }
                            }
                            else
                            {
                                currentHands = Vector4.zero;
                            }
                            break;
                        case "5":
                            // Five cards are tested in order: straight first, then four-of-a-kind,
                            // then the three-plus-two split. The first test that matches decides,
                            // so a selection that scores as a straight never reaches the later
                            // shapes.
                            if (currentStraightCounts == 1)
                            {
                                // Counts the selections that share [0]'s y. Reaching 5 means all
                                // five share one y, which gives type 7 instead of type 4.
                                int sameUsageCounts = 0;
                                for (int i = 0; i < tempSelections.Count; i++) 
                                { if (tempSelections[i].y == tempSelections[0].y) { sameUsageCounts += 1; } }

                                if (sameUsageCounts >= 5)
                                {
                                    // After the ascending x sort, the three conditions choose
                                    // which card is recorded as top: [4] normally, and [2] when
                                    // [0].x is 1 and [3].x is 12. Example: x values 1,2,3,12,13
                                    // give [3].x of 12, so w is 3 and z is that card's y. Here
                                    // each case also requires [0] to be (1,1).
                                    tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                                    if (tempSelections[0].x == 1 && tempSelections[0].y == 1 && tempSelections[4].x != 13 && tempSelections[3].x != 12)
                                    { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); }
                                    else if (tempSelections[0].x == 1 && tempSelections[0].y == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12)
                                    { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); }
                                    else if (tempSelections[0].x == 1 && tempSelections[0].y == 1 && tempSelections[3].x == 12)
                                    { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x); }
                                    else
                                    { currentHands = Vector4.zero; }
                                }
                                else
                                {
                                    // The top card is chosen the same way as in the branch above,
                                    // but with mixed y the result is type 4.
                                    tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                                    if (tempSelections[0].x == 1 && tempSelections[0].y == 1 && tempSelections[4].x != 13 && tempSelections[3].x != 12)
                                    { currentHands = new Vector4(4, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); }
                                    else if (tempSelections[0].x == 1 && tempSelections[0].y == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12)
                                    { currentHands = new Vector4(4, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); }
                                    else if (tempSelections[0].x == 1 && tempSelections[0].y == 1 && tempSelections[3].x == 12)
                                    { currentHands = new Vector4(4, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x); }
                                    else
                                    { currentHands = Vector4.zero; }
                                }
                            }
                            else if (currentFoAKCounts == 1)
                            {
                                // Four-of-a-kind scores type 6 here only if the (1,1) card is
                                // among the five. The loop stops at that card and records it. If
                                // the card is absent, currentHands stays zero.
                                for (int i = 0; i < tempSelections.Count; i++)
                                { if (tempSelections[i].x == 1 && tempSelections[i].y == 1) { currentHands = new Vector4(6, tempSelections[i].x, tempSelections[i].y, 0); break; } }
                            }
                            else
                            {
                                // Neither a straight nor four-of-a-kind: the cards are sorted by x
                                // and checked for three equal plus two equal. tempIndex points at
                                // a card of the three: 0 when the three come first, 3 when the
                                // pair comes first. Example: 4,4,9,9,9 takes the second test,
                                // tempIndex becomes 3, and x 9 is recorded.
                                tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                                int tempIndex = 0;
                                bool canPlayHands = false;

                                if (tempSelections[0].x == tempSelections[1].x && tempSelections[0].x == tempSelections[2].x) 
                                { tempIndex = 0; if (tempSelections[3].x == tempSelections[4].x) { canPlayHands = true; } }
                                else if (tempSelections[0].x == tempSelections[1].x && tempSelections[0].x != tempSelections[2].x) 
                                { tempIndex = 3; if (tempSelections[2].x == tempSelections[3].x && tempSelections[2].x == tempSelections[4].x) { canPlayHands = true; } }

                                // The shape is accepted as type 5 only when the (1,1) card is
                                // among the selections. The recorded card is the triple's card at
                                // tempIndex, not (1,1).
                                if (canPlayHands)
                                {
                                    for (int k = 0; k < tempSelections.Count; k++)
                                    { if (tempSelections[k].x == 1 && tempSelections[k].y == 1) { currentHands = new Vector4(5, tempSelections[tempIndex].x, tempSelections[tempIndex].y, 0); break; } }
                                }
                                else
                                { currentHands = Vector4.zero; }
                            }
                            break;
                        case "13":
                            // dragonCounts counts the positions where the sorted x equals index+1.
                            // Thirteen hits mean the x values are exactly 1 through 13. On type 0
                            // the (1,1) card must also be present, and the result (13,0,0,0)
                            // records no card.
                            tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                            dragonCounts = 0;
                            for (int i = 0; i < tempSelections.Count; i++)
                            { if (tempSelections[i].x == i + 1) { dragonCounts += 1; } }

                            if (dragonCounts >= 13) { for (int j = 0; j < tempSelections.Count; j++) { if (tempSelections[j].x == 1 && tempSelections[j].y == 1) { currentHands = new Vector4(13, 0, 0, 0); } } }
                            break;
                        default:
                            currentHands = Vector4.zero;
                            break;
                    }
                    break;
                // Type 1 on the table: a single must beat the table card, compared first by x
                // against table y and then by y against table z.
                case "1":
                    switch (tempSelections.Count.ToString())
                    {
                        case "1":
                            // Example: with table (1,7,2,0), selection (7,3) wins on y, (7,2) ties
                            // and is refused, and (8,0) wins on x.
                            if (tempSelections[0].x > tempCurrentTableHands.y) { currentHands = new Vector4(1, tempSelections[0].x, tempSelections[0].y, 0); }
                            else if (tempSelections[0].x == tempCurrentTableHands.y) { if (tempSelections[0].y > tempCurrentTableHands.z) { currentHands = new Vector4(1, tempSelections[0].x, tempSelections[0].y, 0); } else { currentHands = Vector4.zero; } }
                            else { currentHands = Vector4.zero; }
                            break;
                        // Under type 1, five-card plays are judged by shape alone, with no
                        // comparison to the table. A same-y straight gives type 7 and
                        // four-of-a-kind gives type 6. A mixed-y straight or any other five leaves
                        // zero.
                        case "5":
                            if (currentStraightCounts == 1)
                            {
                                int sameUsageCounts = 0;
                                for (int i = 0; i < tempSelections.Count; i++)
                                { if (tempSelections[i].y == tempSelections[0].y) { sameUsageCounts += 1; } }

                                if (sameUsageCounts >= 5)
                                {
                                    tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                                    // Unlike type 0, these conditions do not require the (1,1)
                                    // card, and the first one does not test [0].x. If none of them
                                    // match, currentHands stays zero.
                                    if (tempSelections[4].x != 13 && tempSelections[3].x != 12) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); }
                                    else if (tempSelections[0].x == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); }
                                    else if(tempSelections[0].x == 1 && tempSelections[3].x == 12) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x); }
                                }
                            }
                            else if (currentFoAKCounts == 1)
                            {
                                // Records the card at the last adjacent equal-x pair found in the
                                // current order. tempSelections is not sorted on this path, so the
                                // recorded card depends on the order the caller supplied. Example:
                                // 5,5,5,5,9 matches at i=0,1,2 and records [2].
                                for (int i = 0; i < tempSelections.Count; i++)
                                { if (i < tempSelections.Count - 1) { if (tempSelections[i].x == tempSelections[i + 1].x) { currentHands = new Vector4(6, tempSelections[i].x, tempSelections[i].y, 0); } } }
                            }
                            else
                            { currentHands = Vector4.zero; }
                            break;
                        case "13":
                            tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                            dragonCounts = 0;
                            for (int i = 0; i < tempSelections.Count; i++)
                            { if (tempSelections[i].x == i + 1) { dragonCounts += 1; } }

                            // On a nonzero table, the thirteen-card run needs no particular card
                            // and is accepted whatever the table holds.
                            if (dragonCounts >= 13) { currentHands = new Vector4(13, 0, 0, 0); }
                            break;
                        default:
                            currentHands = Vector4.zero;
                            break;
                    }
                    break;
                // Type 2: two cards must score one pair and beat the table pair. Otherwise only
                // the five-card and thirteen-card plays are possible.
                case "2":
                    switch (tempSelections.Count.ToString())
                    {
                        case "2":
                            if (currentPairCounts == 1)
                            {
                                // The descending y sort puts the higher-y card of the pair first.
                                // Its x and y are compared with table y and z, and that card is
                                // recorded. Example: with table (2,9,3,0), the pair (9,1),(9,4)
                                // sorts with (9,4) first and wins because 4 > 3.
                                tempSelections.Sort((a, b) => b.y.CompareTo(a.y)); // 依据 y 排序
                                if (tempSelections[0].x > tempCurrentTableHands.y) { currentHands = new Vector4(2, tempSelections[0].x, tempSelections[0].y, 0); }
                                else if (tempSelections[0].x == tempCurrentTableHands.y) { if (tempSelections[0].y > tempCurrentTableHands.z) { currentHands = new Vector4(2, tempSelections[0].x, tempSelections[0].y, 0); } else { currentHands = Vector4.zero; } }
                                else { currentHands = Vector4.zero; }
                            }
                            else
                            {
                                currentHands = Vector4.zero;
                            }
                            break;
                        case "5":
                            // Five-card plays are handled as for type 1 and accepted without
                            // comparing to the table.
                            if (currentStraightCounts == 1)
                            {
                                int sameUsageCounts = 0;
                                for (int i = 0; i < tempSelections.Count; i++) { if (tempSelections[i].y == tempSelections[0].y) { sameUsageCounts += 1; } }

                                if (sameUsageCounts >= 5)
                                {
                                    tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                                    if (tempSelections[4].x != 13 && tempSelections[3].x != 12) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); }
                                    else if (tempSelections[0].x == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); }
                                    else if (tempSelections[0].x == 1 && tempSelections[3].x == 12) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x); }
                                }
                            }
                            else if (currentFoAKCounts == 1)
                            {
                                for (int i = 0; i < tempSelections.Count; i++)
                                { if (i < tempSelections.Count - 1) { if (tempSelections[i].x == tempSelections[i + 1].x) { currentHands = new Vector4(6, tempSelections[i].x, tempSelections[i].y, 0); } } }
                            }
                            else
                            {
                                currentHands = Vector4.zero;
                            }
                            break;
                        case "13":
                            tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                            dragonCounts = 0;
                            for (int i = 0; i < tempSelections.Count; i++) { if (tempSelections[i].x == i + 1) { dragonCounts += 1; } }
                            // The thirteen run is accepted regardless of the pair on the table.
                            if (dragonCounts >= 13) { currentHands = new Vector4(13, 0, 0, 0); }
                            break;
                        default:
                            currentHands = Vector4.zero;
                            break;
                    }
                    break;
                // Type 3: three cards are compared by [0].x against table y, and x must be
                // strictly greater. There is no y tie-break, so an equal x is refused.
                case "3":
                    switch (tempSelections.Count.ToString())
                    {
                        case "3":
                            if (currentToAKCounts == 1)
                            {
                                // Selections are not sorted on this path, so [0] is whichever card
                                // the caller placed first.
                                if (tempSelections[0].x > tempCurrentTableHands.y) { currentHands = new Vector4(3, tempSelections[0].x, tempSelections[0].y, 0); }
                                else { currentHands = Vector4.zero; }
                            }
                            else { currentHands = Vector4.zero; }
                            break;
                        case "5":
                            // Under type 3, five-card plays are accepted by shape alone, as under
                            // type 1.
                            if (currentStraightCounts == 1)
                            {
                                int sameUsageCounts = 0;
                                for (int i = 0; i < tempSelections.Count; i++) { if (tempSelections[i].y == tempSelections[0].y) { sameUsageCounts += 1; } }

                                if (sameUsageCounts >= 5)
                                {
                                    tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                                    if (tempSelections[4].x != 13 && tempSelections[3].x != 12) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); }
                                    else if (tempSelections[0].x == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); }
                                    else if (tempSelections[0].x == 1 && tempSelections[3].x == 12) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x); }
                                }
                            }
                            else if (currentFoAKCounts == 1)
                            {
                                for (int i = 0; i < tempSelections.Count; i++)
                                { if (i < tempSelections.Count - 1) { if (tempSelections[i].x == tempSelections[i + 1].x) { currentHands = new Vector4(6, tempSelections[i].x, tempSelections[i].y, 0); } } }
                            }
                            else
                            { currentHands = Vector4.zero; }
                            break;
                        case "13":
                            tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                            dragonCounts = 0;
                            for (int i = 0; i < tempSelections.Count; i++) { if (tempSelections[i].x == i + 1) { dragonCounts += 1; } }

                            if (dragonCounts >= 13) { currentHands = new Vector4(13, 0, 0, 0); }
                            break;
                        default:
                            currentHands = Vector4.zero;
                            break;
                    }
                    break;
                // Type 4 table: only five and thirteen cards are accepted. A same-y straight is
                // taken as type 7 without comparison, while a mixed-y straight must beat the table
                // through its top card.
                case "4":
                    switch (tempSelections.Count.ToString())
                    {
                        case "5":
                            if (currentStraightCounts == 1)
                            {
                                int sameUsageCounts = 0;
                                for (int i = 0; i < tempSelections.Count; i++) { if (tempSelections[i].y == tempSelections[0].y) { sameUsageCounts += 1; } }

                                if (sameUsageCounts >= 5)
                                {
                                    tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                                    if (tempSelections[4].x != 13 && tempSelections[3].x != 12) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); }
                                    else if (tempSelections[0].x == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); }
                                    else if (tempSelections[0].x == 1 && tempSelections[3].x == 12) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x); }
                                }
                                else
                                {
                                    // These three cases follow the top-card choice above. An
                                    // ordinary straight compares [4].x with table w, then [4].y
                                    // with table z. The case with x 1 and 13 is refused only when
                                    // it matches table y and w and has a lower z. The case with
                                    // [3].x of 12 is accepted only when it matches table y and w
                                    // and has a higher z. Example: with table (4,3,2,7), sorted x
                                    // 4..8 with [4] at (8,1) wins because 8 > 7.
                                    tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                                    if (tempSelections[4].x != 13 && tempSelections[3].x != 12) { if (tempSelections[4].x > tempCurrentTableHands.w) { currentHands = new Vector4(4, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); } else if (tempSelections[4].x == tempCurrentTableHands.w) { if (tempSelections[4].y > tempCurrentTableHands.z) { currentHands = new Vector4(4, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); } else { currentHands = Vector4.zero; } } else { currentHands = Vector4.zero; } }
                                    else if (tempSelections[0].x == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12) { if (tempSelections[0].x == tempCurrentTableHands.y && tempSelections[4].x == tempCurrentTableHands.w && tempSelections[4].y < tempCurrentTableHands.z) { currentHands = Vector4.zero; } else { currentHands = new Vector4(4, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); } }
                                    else if (tempSelections[0].x == 1 && tempSelections[3].x == 12) { if (tempSelections[0].x == tempCurrentTableHands.y && tempSelections[2].x == tempCurrentTableHands.w && tempSelections[2].y > tempCurrentTableHands.z) { currentHands = new Vector4(4, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x); } else { currentHands = Vector4.zero; } }
                                }
                            }
                            else if (currentFoAKCounts == 1)
                            {
                                // Four-of-a-kind is accepted over type 4 without comparison, and
                                // the last adjacent pair found is recorded, as explained earlier.
                                for (int i = 0; i < tempSelections.Count; i++)
                                { if (i < tempSelections.Count - 1) { if (tempSelections[i].x == tempSelections[i + 1].x) { currentHands = new Vector4(6, tempSelections[i].x, tempSelections[i].y, 0); } } }
                            }
                            else
                            { currentHands = Vector4.zero; }
                            break;
                        case "13":
                            tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                            dragonCounts = 0;
                            for (int i = 0; i < tempSelections.Count; i++) { if (tempSelections[i].x == i + 1) { dragonCounts += 1; } }

                            if (dragonCounts >= 13) { currentHands = new Vector4(13, 0, 0, 0); }
                            break;
                        default:
                            currentHands = Vector4.zero;
                            break;
                    }
                    break;
                // Type 5 table: a same-y straight and four-of-a-kind are accepted without
                // comparison. A mixed-y straight leaves zero. The three-plus-two shape must have a
                // higher triple x than table y.
                case "5":
                    switch (tempSelections.Count.ToString())
                    {
                        case "5":
                            if (currentStraightCounts == 1)
                            {
                                int sameUsageCounts = 0;
                                for (int i = 0; i < tempSelections.Count; i++) { if (tempSelections[i].y == tempSelections[0].y) { sameUsageCounts += 1; } }

                                if (sameUsageCounts >= 5)
                                {
                                    tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                                    if (tempSelections[4].x != 13 && tempSelections[3].x != 12) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); }
                                    else if (tempSelections[0].x == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); }
                                    else if (tempSelections[0].x == 1 && tempSelections[3].x == 12) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x); }
                                }
                            }
                            else if (currentFoAKCounts == 1)
                            {
                                for (int i = 0; i < tempSelections.Count; i++)
                                { if (i < tempSelections.Count - 1) { if (tempSelections[i].x == tempSelections[i + 1].x) { currentHands = new Vector4(6, tempSelections[i].x, tempSelections[i].y, 0); } } }
                            }
                            else
                            {
                                tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                                int dragonIndex = 0;
                                bool StraightPlayAble = false;

                                // Same three-and-two detection as under type 0: dragonIndex is 0
                                // when the equal three are [0..2], and 3 when they are [2..4].
                                if (tempSelections[0].x == tempSelections[1].x && tempSelections[0].x == tempSelections[2].x)
                                { dragonIndex = 0; if (tempSelections[3].x == tempSelections[4].x) { StraightPlayAble = true; } }
                                else if (tempSelections[0].x == tempSelections[1].x && tempSelections[0].x != tempSelections[2].x)
                                { dragonIndex = 3; if (tempSelections[2].x == tempSelections[3].x && tempSelections[2].x == tempSelections[4].x) { StraightPlayAble = true; } }

                                // Only x is compared, and it must be strictly greater, with no
                                // tie-break by y. Example: table (5,8,1,0) refuses a triple of 8
                                // and accepts a triple of 9.
                                if (StraightPlayAble) { if (tempSelections[dragonIndex].x > tempCurrentTableHands.y) { currentHands = new Vector4(5, tempSelections[dragonIndex].x, tempSelections[dragonIndex].y, 0); } else { currentHands = Vector4.zero; } } 
                                else { currentHands = Vector4.zero; }
                            }
                            break;
                        case "13":
                            tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                            dragonCounts = 0;
                            for (int i = 0; i < tempSelections.Count; i++) { if (tempSelections[i].x == i + 1) { dragonCounts += 1; } }

                            if (dragonCounts >= 13) { currentHands = new Vector4(13, 0, 0, 0); }
                            break;
                        default:
                            currentHands = Vector4.zero;
                            break;
                    }
                    break;
                // Type 6: a same-y straight is accepted without comparison, four-of-a-kind must
                // have a higher x than table y, and other fives are refused.
                case "6":
                    switch (tempSelections.Count.ToString())
                    {
                        case "5":
                            if (currentStraightCounts == 1)
                            {
                                int sameUsageCounts = 0;
                                for (int i = 0; i < tempSelections.Count; i++) { if (tempSelections[i].y == tempSelections[0].y) { sameUsageCounts += 1; } }

                                if (sameUsageCounts >= 5)
                                {
                                    tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                                    if (tempSelections[4].x != 13 && tempSelections[3].x != 12) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); }
                                    else if (tempSelections[0].x == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); }
                                    else if (tempSelections[0].x == 1 && tempSelections[3].x == 12) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x); }
                                }
                            }
                            else if (currentFoAKCounts == 1)
                            {
                                // Each adjacent equal pair rewrites currentHands, so the last pair
                                // decides. It is accepted if its x exceeds table y, and set to
                                // zero otherwise.
                                for (int i = 0; i < tempSelections.Count; i++) { if (i < tempSelections.Count - 1) { if (tempSelections[i].x == tempSelections[i + 1].x) { if (tempSelections[i].x > tempCurrentTableHands.y) { currentHands = new Vector4(6, tempSelections[i].x, tempSelections[i].y, 0); } else { currentHands = Vector4.zero; } } } }
                            }
                            else
                            { canPlayHands = false; }
                            break;
                        case "13":
                            tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                            dragonCounts = 0;
                            for (int i = 0; i < tempSelections.Count; i++) { if (tempSelections[i].x == i + 1) { dragonCounts += 1; } }

                            if (dragonCounts >= 13) { currentHands = new Vector4(13, 0, 0, 0); }
                            break;
                        default:
                            currentHands = Vector4.zero;
                            break;
                    }
                    break;
                // Type 7: only a same-y straight or the thirteen run can follow.
                case "7":
                    switch (tempSelections.Count.ToString())
                    {
                        case "5":
                            // sameUsageCounts is declared directly in this switch section, so it
                            // is computed before the straight test rather than inside it.
                            int sameUsageCounts = 0;
                            for (int i = 0; i < tempSelections.Count; i++)
                            { if (tempSelections[i].y == tempSelections[0].y) { sameUsageCounts += 1; } }

                            if (currentStraightCounts == 1 && sameUsageCounts >= 5)
                            {
                                tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                                // Compares as under type 4 but keeps type 7. Example: with table
                                // (7,2,1,6), a same-y run 3..7 has [4].x of 7, which is greater
                                // than 6, so it is accepted.
                                if (tempSelections[4].x != 13 && tempSelections[3].x != 12) { if (tempSelections[4].x > tempCurrentTableHands.w) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); } else if (tempSelections[4].x == tempCurrentTableHands.w) { if (tempSelections[4].y > tempCurrentTableHands.z) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); } else { currentHands = Vector4.zero; } } else { currentHands = Vector4.zero; } }
                                else if (tempSelections[0].x == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12) { if (tempSelections[0].x == tempCurrentTableHands.y && tempSelections[4].x == tempCurrentTableHands.w && tempSelections[4].y < tempCurrentTableHands.z) { currentHands = Vector4.zero; } else { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); } }
                                else if (tempSelections[0].x == 1 && tempSelections[3].x == 12) { if (tempSelections[0].x == tempCurrentTableHands.y && tempSelections[2].x == tempCurrentTableHands.w && tempSelections[2].y > tempCurrentTableHands.z) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x); } else { currentHands = Vector4.zero; } }
                            }
                            else
                            { currentHands = Vector4.zero; }

                            break;
                        case "13":
                            tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                            dragonCounts = 0;
                            for (int i = 0; i < tempSelections.Count; i++) { if (tempSelections[i].x == i + 1) { dragonCounts += 1; } }

                            if (dragonCounts >= 13) { currentHands = new Vector4(13, 0, 0, 0); }
                            break;
                        default:
                            currentHands = Vector4.zero;
                            break;
                    }
                    break;
                // Type 100 table: singles, pairs and threes are compared with table y and z as
                // under types 1, 2 and 3. Five-card straights and four-of-a-kind are accepted
                // without comparison. The three-plus-two shape needs a higher triple x.
                case "100":
                    switch (tempSelections.Count.ToString())
                    {
                        case "1":
                            if (tempSelections[0].x > tempCurrentTableHands.y) { currentHands = new Vector4(1, tempSelections[0].x, tempSelections[0].y, 0); }
                            else if (tempSelections[0].x == tempCurrentTableHands.y) { if (tempSelections[0].y > tempCurrentTableHands.z) { currentHands = new Vector4(1, tempSelections[0].x, tempSelections[0].y, 0); } else { currentHands = Vector4.zero; } }
                            else { currentHands = Vector4.zero; }
                            break;
                        case "2":
                            if (currentPairCounts == 1)
                            {
                                // As under type 2, the descending y sort makes [0] the higher-y
                                // card of the pair, and that card is compared and recorded.
                                tempSelections.Sort((a, b) => b.y.CompareTo(a.y)); // 依据 y 排序
                                if (tempSelections[0].x > tempCurrentTableHands.y) { currentHands = new Vector4(2, tempSelections[0].x, tempSelections[0].y, 0); }
                                else if (tempSelections[0].x == tempCurrentTableHands.y) { if (tempSelections[0].y > tempCurrentTableHands.z) { currentHands = new Vector4(2, tempSelections[0].x, tempSelections[0].y, 0); } else { currentHands = Vector4.zero; } }
                                else { currentHands = Vector4.zero; }
                            }
                            else
                            {
                                currentHands = Vector4.zero;
                            }
                            break;
                        case "3":
                            if (currentToAKCounts == 1)
                            {
                                // Strictly greater x is required, with no y tie-break, as under
                                // type 3.
                                if (tempSelections[0].x > tempCurrentTableHands.y) { currentHands = new Vector4(3, tempSelections[0].x, tempSelections[0].y, 0); }
                                else { currentHands = Vector4.zero; }
                            }
                            else
                            {
                                currentHands = Vector4.zero;
                            }
                            break;
                        case "5":
                            if (currentStraightCounts == 1)
                            {
                                int sameUsageCounts = 0;
                                for (int i = 0; i < tempSelections.Count; i++) { if (tempSelections[i].y == tempSelections[0].y) { sameUsageCounts += 1; } }

                                if (sameUsageCounts >= 5)
                                {
                                    tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                                    if (tempSelections[4].x != 13 && tempSelections[3].x != 12) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); }
                                    else if (tempSelections[0].x == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); }
                                    else if (tempSelections[0].x == 1 && tempSelections[3].x == 12) { currentHands = new Vector4(7, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x); }
                                }
                                else
                                {
                                    // Here a mixed-y straight scores type 4 with no table
                                    // comparison, unlike under a type 4 table.
                                    tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                                    if (tempSelections[4].x != 13 && tempSelections[3].x != 12) { currentHands = new Vector4(4, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); }
                                    else if (tempSelections[0].x == 1 && tempSelections[4].x == 13 && tempSelections[3].x != 12) { currentHands = new Vector4(4, tempSelections[0].x, tempSelections[4].y, tempSelections[4].x); }
                                    else if (tempSelections[0].x == 1 && tempSelections[3].x == 12) { currentHands = new Vector4(4, tempSelections[0].x, tempSelections[2].y, tempSelections[2].x); }
                                }
                            }
                            else if (currentFoAKCounts == 1)
                            {
                                for (int i = 0; i < tempSelections.Count; i++)
                                { if (i < tempSelections.Count - 1) { if (tempSelections[i].x == tempSelections[i + 1].x) { currentHands = new Vector4(6, tempSelections[i].x, tempSelections[i].y, 0); } } }
                            }
                            else
                            {
                                // Same three-and-two detection as above: fullHouseIndex picks a
                                // card of the three, which is compared by x alone against table y.
                                tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                                int fullHouseIndex = 0;
                                bool fullHousePlayAble = false;

                                if (tempSelections[0].x == tempSelections[1].x && tempSelections[0].x == tempSelections[2].x)
                                { fullHouseIndex = 0; if (tempSelections[3].x == tempSelections[4].x) { fullHousePlayAble = true; } }
                                else if (tempSelections[0].x == tempSelections[1].x && tempSelections[0].x != tempSelections[2].x)
                                { fullHouseIndex = 3; if (tempSelections[2].x == tempSelections[3].x && tempSelections[2].x == tempSelections[4].x) { fullHousePlayAble = true; } }

                                if (fullHousePlayAble) { if (tempSelections[fullHouseIndex].x > tempCurrentTableHands.y) { currentHands = new Vector4(5, tempSelections[fullHouseIndex].x, tempSelections[fullHouseIndex].y, 0); } else { currentHands = Vector4.zero; } }
                                else { currentHands = Vector4.zero; }
                            }
                            break;
                        case "13":
                            tempSelections.Sort((a, b) => a.x.CompareTo(b.x));
                            dragonCounts = 0;
                            for (int i = 0; i < tempSelections.Count; i++) { if (tempSelections[i].x == i + 1) { dragonCounts += 1; } }
                            if (dragonCounts >= 13) { currentHands = new Vector4(13, 0, 0, 0); }
                            break;
                        default:
                            currentHands = Vector4.zero;
                            break;
                    }                    
                    break;
                // A table code not listed leaves currentHands at the zero set before the switch.
                default:
                    break;
            }
        }
        else
        {
            // currentHands is cleared here as well, because the earlier reset sits inside the
            // non-empty branch.
            currentHands = Vector4.zero;
        }
    }
    #endregion
}
