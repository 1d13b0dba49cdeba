/*
 * Works out which card combinations the player can still play and updates the bet counter display.
 * NoHandCheck calls HandsCheck on own_Deck_List and currentSelections many times, setting
 * smart_Counter to a different category code before each call, and gathers every non-empty
 * smartTransform_List into tipTransform_List. smart_Counter and smartTransform_List are shared
 * fields that carry the request and the result between this class and HandsCheck. So each code
 * must be set before its call, and the list must be cleared before the next one. When nothing is
 * gathered, the method sets isNoHand, lowers any raised card and tints the whole hand grey;
 * BetNumberCheck draws currentBetCounts as digit sprites, filled from the right.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class GamePlayManager : MonoBehaviour
{
    /// <summary>
    /// Rebuilds tipTransform_List from scratch and sets isNoHand. The outer switch has only a
    /// default branch, so the body runs whatever smart_Counter holds on entry. The method always
    /// leaves smart_Counter at "0" when it returns.
    /// </summary>
    private void NoHandCheck()
    {
        switch (smart_Counter)
        {
            default:
                // The result list is emptied first so that nothing from an earlier HandsCheck call
                // is taken for a tip.
                smartTransform_List.Clear();
                // The list was just cleared, so this condition always holds and the search below
                // always runs.
                if (smartTransform_List.Count <= 0)
                {
                    // A new list is made on each call, so tips from an earlier call never carry
                    // over. Any code still holding the old list keeps its old contents.
                    tipTransform_List = new List<List<Transform>>();

                    // The x component of currentTableHands selects which category codes are
                    // searched. Value N from 1 to 7 always searches code N. Values 1 to 6 and 100
                    // add code "7" when currentStraightFlushCounts is positive, and values 1 to 5
                    // and 100 add code "6" when currentFoAKCounts is positive. Values 0 and 100
                    // search the wider set gated by the btn_ counts. Any other value matches no
                    // case, so only the "0" call below runs and no tip is found.
                    switch ((int)currentTableHands.x)
                    {
                        case 0:
                            // smart_Index is reset to -1 at the start of each case, because the
                            // tip list it would index is being rebuilt.
                            smart_Index = -1;
                            smartTransform_List.Clear();
                            // This first call runs with smart_Counter still at its value on entry,
                            // before any category code is set. In this case every path clears
                            // smartTransform_List before the next call, so its output never
                            // becomes a tip.
                            HandsCheck(own_Deck_List, currentSelections);
                            // 同花
                            if (btn_flushCounts > 0)
                            {
                                // Each block follows the same pattern: clear the shared result
                                // list, set the category code, call HandsCheck, copy any results,
                                // then clear again. This keeps one category's results from leaking
                                // into the next.
                                smartTransform_List.Clear();
                                // In this case code "8" is searched before code "7". Blocks append
                                // in the order they run, so this order sets the order of entries
                                // in tipTransform_List.
                                smart_Counter = "8";
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    // Only the outer list is copied; the inner Transform lists are
                                    // shared by reference. The Clear that follows therefore leaves
                                    // the collected tips in place.
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }
                                smartTransform_List.Clear();
                            }

                            // 同花順
                            if (btn_straightflushCounts > 0)
                            {
                                smartTransform_List.Clear();
                                // Each search in this case is skipped when its btn_ count is zero
                                // or less, so a category with no matches is never asked of
                                // HandsCheck.
                                smart_Counter = "7";
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }
                                smartTransform_List.Clear();
                            }

                            // 四條
                            if (btn_foakCounts > 0)
                            {
                                smartTransform_List.Clear();
                                // Code "6" is gated by btn_foakCounts here, while the later cases
                                // gate it by currentFoAKCounts.
                                smart_Counter = "6";
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }
                                smartTransform_List.Clear();
                            }

                            // 葫蘆
                            if (btn_fullHouseCounts > 0)
                            {
                                smartTransform_List.Clear();
                                smart_Counter = "5";
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }
                                smartTransform_List.Clear();
                            }

                            // 順子
                            if (btn_straightCounts > 0)
                            {
                                smartTransform_List.Clear();
                                // Code "4" is searched only while btn_straightCounts is positive.
                                smart_Counter = "4";
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }
                                smartTransform_List.Clear();
                            }

                            // 三條
                            if (btn_toakCounts > 0)
                            {
                                smartTransform_List.Clear();
                                smart_Counter = "3";
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }
                                smartTransform_List.Clear();
                            }

                            // 對子
                            if (btn_pairCounts > 0)
                            {
                                smartTransform_List.Clear();
                                // Code "2" is the last gated search in this case; code "1" below
                                // has no guard.
                                smart_Counter = "2";
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }
                                smartTransform_List.Clear();
                            }

                            // 散牌
                            smartTransform_List.Clear();
                            // Code "1" has no count guard, so for table value 0 it is always
                            // searched. Its matches are appended after every gated category above.
                            smart_Counter = "1";
                            HandsCheck(own_Deck_List, currentSelections);
                            if (smartTransform_List.Count > 0)
                            {
                                tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                            }
                            smartTransform_List.Clear();
                            break;
                        //目前玩家牌型是OnePair
                        case 1:
                            // Same reset as in case 0, so smart_Index points at nothing in the new
                            // tip list.
                            smart_Index = -1;
                            smartTransform_List.Clear();
                            // As in case 0, the result of this call is cleared before any category
                            // code is searched.
                            HandsCheck(own_Deck_List, currentSelections);

                            // 散牌
                            smartTransform_List.Clear();
                            // For table value 1, code "1" is the only unconditional search. Codes
                            // "7" and "6" below are gated by the current counts, not the btn_
                            // counts.
                            smart_Counter = "1";
                            HandsCheck(own_Deck_List, currentSelections);
                            if (smartTransform_List.Count > 0)
                            {
                                tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                            }
                            smartTransform_List.Clear();

                            // 同花順
                            if (currentStraightFlushCounts > 0)
                            {
                                smartTransform_List.Clear();
                                // Code "7" is appended after the code "1" tips, so in this case
                                // those tips come first in the list.
                                smart_Counter = "7";
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }
                                smartTransform_List.Clear();
                            }

                            // 四條
                            if (currentFoAKCounts > 0)
                            {
                                smartTransform_List.Clear();
                                // Code "6" is searched only when currentFoAKCounts is positive and
                                // lands after code "7" in the list.
                                smart_Counter = "6";
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }
                                smartTransform_List.Clear();
                            }
                            break;
                        //目前玩家牌型是TwoPair
                        case 2:
                            smart_Index = -1;
                            smartTransform_List.Clear();
                            // Unlike cases 0 and 1, no Clear follows this call. The code "2" call
                            // below therefore starts with whatever this call left in
                            // smartTransform_List.
                            HandsCheck(own_Deck_List, currentSelections);

                            //對子
                            smart_Counter = "2";
                            // Code "2" matches table value 2 and is searched without a count
                            // guard.
                            HandsCheck(own_Deck_List, currentSelections);
                            if (smartTransform_List.Count > 0)
                            {
                                tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                            }
                            smartTransform_List.Clear();

                            // 同花順
                            if (currentStraightFlushCounts > 0)
                            {
                                smartTransform_List.Clear();
                                // Gated by currentStraightFlushCounts; the list was cleared just
                                // above, so only code "7" results are copied.
                                smart_Counter = "7";
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }
                                smartTransform_List.Clear();
                            }

                            // 四條
                            if (currentFoAKCounts > 0)
                            {
                                smartTransform_List.Clear();
                                // Gated by currentFoAKCounts; appended after any code "7" tips.
                                smart_Counter = "6";
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }

                                smartTransform_List.Clear();
                            }
                            break;
                        //目前玩家牌型是Toak
                        case 3:
                            smart_Index = -1;
                            smartTransform_List.Clear();
                            // As in case 2, no Clear separates this call from the code "3" call
                            // below.
                            HandsCheck(own_Deck_List, currentSelections);
                            // 三條
                            smart_Counter = "3";
                            // Code "3" matches table value 3 and is always searched.
                            HandsCheck(own_Deck_List, currentSelections);
                            if (smartTransform_List.Count > 0)
                            {
                                tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                            }
                            smartTransform_List.Clear();

                            // 同花順
                            if (currentStraightFlushCounts > 0)
                            {
                                smartTransform_List.Clear();
                                // Code "7" is added only while currentStraightFlushCounts is
                                // positive.
                                smart_Counter = "7";
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }
                                smartTransform_List.Clear();
                            }

                            // 四條
                            if (currentFoAKCounts > 0)
                            {
                                smartTransform_List.Clear();
                                // Code "6" is added only while currentFoAKCounts is positive.
                                smart_Counter = "6";
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }
                                smartTransform_List.Clear();
                            }
                            break;
                        //目前玩家牌型是Straight
                        case 4:

                            smart_Index = -1;
                            smartTransform_List.Clear();
                            // Again no Clear before the category call; the code "4" search below
                            // starts with this call's output still in the list.
                            HandsCheck(own_Deck_List, currentSelections);

                            //順子
                            smart_Counter = "4";
                            // Code "4" matches table value 4 and is always searched.
                            HandsCheck(own_Deck_List, currentSelections);
                            if (smartTransform_List.Count > 0)
                            {
                                tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                            }
                            smartTransform_List.Clear();

                            // 同花順
                            if (currentStraightFlushCounts > 0)
                            {
                                // No Clear comes before this call, but the Clear just above has
                                // already emptied the list, so each call still starts from an
                                // empty list.
                                smart_Counter = "7";
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }
                                smartTransform_List.Clear();
                            }

                            // 四條
                            if (currentFoAKCounts > 0)
                            {
                                // The list is already empty from the Clear after code "7", so only
                                // code "6" results are copied.
                                smart_Counter = "6";
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }
                                smartTransform_List.Clear();
                            }
                            break;
                        //目前玩家牌型是FullHouse
                        case 5:
                            smart_Index = -1;
                            smartTransform_List.Clear();
                            // No Clear separates this call from the code "5" search below.
                            HandsCheck(own_Deck_List, currentSelections);
                            // 葫蘆
                            smart_Counter = "5";
                            // Code "5" matches table value 5 and is always searched.
                            HandsCheck(own_Deck_List, currentSelections);
                            if (smartTransform_List.Count > 0)
                            {
                                tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                            }
                            smartTransform_List.Clear();

                            // 同花順
                            if (currentStraightFlushCounts > 0)
                            {
                                // Relies on the Clear just above for an empty result list, as in
                                // case 4.
                                smart_Counter = "7";
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }
                                smartTransform_List.Clear();
                            }

                            // 四條
                            if (currentFoAKCounts > 0)
                            {
                                // Gated by currentFoAKCounts, like the other cases from 1 to 5.
                                smart_Counter = "6";
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }
                                smartTransform_List.Clear();
                            }
                            break;
                        //目前玩家牌型是FoAK
                        case 6:
                            smart_Index = -1;
                            smartTransform_List.Clear();
                            // The result of this call is not cleared before the code "7" call, and
                            // the code "7" call runs only when currentStraightFlushCounts is
                            // positive.
                            HandsCheck(own_Deck_List, currentSelections);
                            // 同花順
                            if (currentStraightFlushCounts > 0)
                            {
                                smart_Counter = "7";
                                // In this case code "7" is searched before code "6", so tips with
                                // code "7" come first in the list.
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }
                                smartTransform_List.Clear();
                            }

                            // 四條
                            smart_Counter = "6";
                            // Code "6" is searched whatever currentFoAKCounts holds, because it
                            // matches table value 6.
                            HandsCheck(own_Deck_List, currentSelections);
                            if (smartTransform_List.Count > 0)
                            {
                                tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                            }
                            smartTransform_List.Clear();
                            break;
                        //目前玩家牌型是StraightFlush
                        case 7:
                            smart_Index = -1;
                            smartTransform_List.Clear();
                            // For table value 7, code "7" is the only category gathered.
                            HandsCheck(own_Deck_List, currentSelections);

                            // 同花順
                            smart_Counter = "7";
                            // Code "7" is searched without a count guard here, since it matches
                            // the table value.
                            HandsCheck(own_Deck_List, currentSelections);
                            if (smartTransform_List.Count > 0)
                            {
                                tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                            }
                            smartTransform_List.Clear();
                            break;
                        // Table value 100 searches codes "7" down to "1" but never "8". Codes "7"
                        // and "6" are gated by the current counts, codes "5" to "2" by the btn_
                        // counts, and code "1" is always searched.
                        case 100:
                            smart_Index = -1;
                            smartTransform_List.Clear();
                            HandsCheck(own_Deck_List, currentSelections);

                            // 同花順
                            if (currentStraightFlushCounts > 0)
                            {
                                smart_Counter = "7";
                                // The output of the first call in this case is not cleared before
                                // this search.
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }
                                smartTransform_List.Clear();
                            }

                            if (currentFoAKCounts > 0)
                            {
                                smart_Counter = "6";
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }
                                smartTransform_List.Clear();
                            }

                            // From here on, the gates switch to the btn_ counts, as in case 0.
                            if (btn_fullHouseCounts > 0)
                            {
                                smart_Counter = "5";
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }
                                smartTransform_List.Clear();
                            }

                            if (btn_straightCounts > 0)
                            {
                                smart_Counter = "4";
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }
                                smartTransform_List.Clear();
                            }

                            if (btn_toakCounts > 0)
                            {
                                smart_Counter = "3";
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }
                                smartTransform_List.Clear();
                            }

                            if (btn_pairCounts > 0)
                            {
                                smart_Counter = "2";
                                HandsCheck(own_Deck_List, currentSelections);
                                if (smartTransform_List.Count > 0)
                                {
                                    tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                                }
                                smartTransform_List.Clear();
                            }

                            // Code "1" has no guard, so for table value 100 it is always searched,
                            // last.
                            smart_Counter = "1";
                            HandsCheck(own_Deck_List, currentSelections);
                            if (smartTransform_List.Count > 0)
                            {
                                tipTransform_List.AddRange(new List<List<Transform>>(smartTransform_List));
                            }
                            smartTransform_List.Clear();
                            break;
                    }

                    // A final call with code "0" runs once the cases are done, on an empty result
                    // list. Nothing it puts in smartTransform_List is added to the tips.
                    smart_Counter = "0";
                    smartTransform_List.Clear();
                    HandsCheck(own_Deck_List, currentSelections);

                    // No category produced a tip, so the hand is treated as having nothing to
                    // play.
                    if (tipTransform_List.Count <= 0)
                    {
                        // Transform.FindChild returns null when the named child is missing, so a
                        // renamed node makes this chained call throw.
                        noHand_Transform.FindChild("noCards_").GetComponent<Animation>().Play("NoHand_In");
                        isNoHand = true;
                        // Walks every card in the hand. The grey tint below is applied to the
                        // whole hand on each pass, so all cards end up grey whichever branch each
                        // card takes.
                        for (int i = 0; i < own_DeckTransform_List.Count; i++)
                        {
                            // A card in State.Up is lowered with the Card_Down animation, and both
                            // selection lists are emptied so no part of a selection stays after
                            // the no-hand state.
                            if (own_DeckTransform_List[i].FindChild("Card").GetComponent<Cards>().selfState == State.Up)
                            {
                                own_DeckTransform_List[i].FindChild("Card").GetComponent<Cards>().selfState = State.Down;
                                own_DeckTransform_List[i].FindChild("Card").GetComponent<Animation>().Play("Card_Down");
                                currentSelections.Clear();
                                currentTransforms.Clear();
                                // HandsCheck runs again with the now empty currentSelections
                                // passed as both arguments, so its checks run against an empty
                                // selection.
                                HandsCheck(currentSelections, currentSelections);
                                foreach (Transform j in own_DeckTransform_List)
                                {
                                    // The colour 0.5, 0.5, 0.5 with alpha 1 tints the card sprite
                                    // and each child sprite grey while keeping them opaque.
                                    j.FindChild("Card").GetComponent<tk2dSprite>().color = new Color(0.5f, 0.5f, 0.5f, 1f);
                                    foreach (Transform k in j.FindChild("Card"))
                                    {
                                        k.GetComponent<tk2dSprite>().color = new Color(0.5f, 0.5f, 0.5f, 1f);
                                    }
                                }
                            }
                            else
                            {
                                // Cards that are not raised get the same tint, again applied
                                // across the whole hand.
                                foreach (Transform j in own_DeckTransform_List)
                                {
                                    j.FindChild("Card").GetComponent<tk2dSprite>().color = new Color(0.5f, 0.5f, 0.5f, 1f);
                                    foreach (Transform k in j.FindChild("Card"))
                                    {
                                        k.GetComponent<tk2dSprite>().color = new Color(0.5f, 0.5f, 0.5f, 1f);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Tips were found, so the flag is cleared. Card tints are not changed on
                        // this path.
                        isNoHand = false;
                    }
                }
                break;
        }
        // Reset after the outer switch, so the next call and any reader of smart_Counter sees "0".
        smart_Counter = "0";
    }

    /// <summary>
    /// Shows currentBetCounts as up to three digit sprites. Each digit child under Numbers is named
    /// by its position from the right: child "1" shows the last digit, "2" the one before it and
    /// "3" the first digit of a three-digit value.
    /// </summary>
    private void BetNumberCheck()
    {
        // The string form goes into betNumber, and its length picks the layout below.
        betNumber = currentBetCounts.ToString();
        // The "s" suffix is shown only for values above 1, so 0 and 1 hide it. It is always looked
        // up under the EN_US node, whatever language is active.
        if (currentBetCounts > 1)
        {
            bet_Transform.FindChild("EN_US").FindChild("Time").FindChild("s").gameObject.SetActive(true);
        }
        else
        {
            bet_Transform.FindChild("EN_US").FindChild("Time").FindChild("s").gameObject.SetActive(false);
        }

        // Only EN_US and ZH_TW are matched. For any other language_Type, betNumberTransform keeps
        // whatever it held before this call.
        switch (GameManager.language_Type)
        {
            case "EN_US":
                betNumberTransform = bet_Transform.FindChild("EN_US").FindChild("Numbers");
                break;
            case "ZH_TW":
                betNumberTransform = bet_Transform.FindChild("ZH_TW").FindChild("Numbers");
                break;
        }

        // The switch compares the length as a string. A value with four or more characters matches
        // no case, so the digit sprites and position stay as they were.
        switch (betNumber.Length.ToString())
        {
            case "1":
                // The x position grows by 0.25 per extra digit: 2.25, 2.5 and 2.75 for one, two
                // and three digits. The current y is kept.
                betNumberTransform.localPosition = new Vector2(2.25f, betNumberTransform.localPosition.y);
                foreach (Transform i in betNumberTransform)
                {
                    // For one digit only child "1" is used. The other children are hidden so no
                    // leftover digits from a longer earlier value remain.
                    if (i.name == "1")
                    {
                        i.gameObject.SetActive(true);
                        // short.Parse only sees names that passed the check above, so it is never
                        // given a non-numeric name.
                        short currentNumber = short.Parse(i.name);
                        // Counting from the right: for a bet of 7, betNumber "7" has length 1, so
                        // child "1" reads Substring(0, 1), which is "7". The sprite name is the
                        // digit character itself.
                        string sprite = (betNumber.Substring(betNumber.Length - currentNumber, 1));
                        i.GetComponent<tk2dSprite>().SetSprite(sprite);
                    }
                    else
                    {
                        i.gameObject.SetActive(false);
                    }
                }
                break;
            // A negative value counts its sign as a character. For example, -5 has length 2, so
            // child "2" is given the sprite name "-".
            case "2":
                betNumberTransform.localPosition = new Vector2(2.5f, betNumberTransform.localPosition.y);
                foreach (Transform i in betNumberTransform)
                {
                    if (i.name == "1" || i.name == "2")
                    {
                        i.gameObject.SetActive(true);
                        short currentNumber = short.Parse(i.name);
                        // Example: a bet of 47 gives "47". Child "1" reads Substring(1, 1), which
                        // is "7", and child "2" reads Substring(0, 1), which is "4", so the tens
                        // digit sits on child "2".
                        string sprite = (betNumber.Substring(betNumber.Length - currentNumber, 1));
                        i.GetComponent<tk2dSprite>().SetSprite(sprite);
                    }
                    else
                    {
                        i.gameObject.SetActive(false);
                    }
                }
                break;
            case "3":
                // Three digits use children "1" to "3". For 305, child "3" shows "3", child "2"
                // shows "0" and child "1" shows "5".
                betNumberTransform.localPosition = new Vector2(2.75f, betNumberTransform.localPosition.y);
                foreach (Transform i in betNumberTransform)
                {
                    if (i.name == "1" || i.name == "2" || i.name == "3")
                    {
                        i.gameObject.SetActive(true);
                        short currentNumber = short.Parse(i.name);
                        string sprite = (betNumber.Substring(betNumber.Length - currentNumber, 1));
                        i.GetComponent<tk2dSprite>().SetSprite(sprite);
                    }
                    else
                    {
                        // Children beyond "3" are hidden, so only the three digit positions can
                        // ever show.
                        i.gameObject.SetActive(false);
                    }
                }
                break;
        }
    }
}
