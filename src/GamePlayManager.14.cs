/*
 * Computes end-of-round score multipliers when a played selection is as large as the given list,
 * once for the live game and once for a simulation. ResultCheck reads currentTableHands and the
 * live decks, then publishes deck copies and winner and loser multipliers into GameOverManager's
 * static fields. SimResultCheck does the same from a passed-in tableHands, writing only the sim_
 * multiplier fields. Both hand each scored deck to LoserCheck, which runs HandsCheck and then
 * reads the shared currentFoAKCounts and currentStraightFlushCounts fields, so these calls change
 * that shared state. ButtonReset fades out the visible bottom buttons.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class GamePlayManager : MonoBehaviour
{
    /// <summary>
    /// Does nothing unless the two counts match, so GameOverManager keeps whatever it held before.
    /// </summary>
    void ResultCheck(List<Vector3> selection, List<Vector3> tempList, HandOrder order)
    {   // 이곳에서 멀티 계산
        if (selection.Count == tempList.Count)  // 선택 패 개수와 목록에 있는 패 개수가 같으면 올인시킨것임
        {   // 올인 승리 보너스
            // Every counter starts at 1 so it acts as a neutral factor, and a bonus only doubles
            // it.
            int basicCount = 1, twisterCount = 1, fFoAKCount = 1, fStraightFlushCount = 1, doubleCount = 1, numCount = 1;

            // basicCount doubles once per selected card whose x is 13: two such cards give 1*2*2 =
            // 4, and none leave it at 1.
            foreach (Vector3 temp in selection)
                if (temp.x == 13) basicCount *= 2;

            // Only the x component of currentTableHands picks the bonus; any value other than 4,
            // 5, 6, 7 or 13 leaves the other counters at 1, and case 7 doubles two counters at
            // once.
            switch ((int)currentTableHands.x)      // 첫번째 단계가 무엇인가?
            {
                case 4: doubleCount = 2; break;
                case 5: fStraightFlushCount = 2; break;
                case 6: twisterCount = 2; break;
                case 7: fFoAKCount = 2; doubleCount = 2; break;
                case 13: numCount = 2; break;
            }

            // New lists are built so GameOverManager holds snapshots that later changes to the
            // live decks do not alter.
            GameOverManager.player_Deck_List = new List<Vector3>(own_Deck_List);
            GameOverManager.cpu_1_Deck_List = new List<Vector3>(cpu_1_Deck_List);
            GameOverManager.cpu_2_Deck_List = new List<Vector3>(cpu_2_Deck_List);
            GameOverManager.cpu_3_Deck_List = new List<Vector3>(cpu_3_Deck_List);

            // Arguments follow the constructor's order, which differs from the declaration order
            // above: numCount comes fourth and doubleCount last.
            GameOverManager.winner_Multiplier = new WinnerMultiplier(
                basicCount, twisterCount, fFoAKCount, numCount, fStraightFlushCount, doubleCount
                );

            // All four loser slots are reset first so the seat skipped by the switch below ends
            // with zeros rather than values from an earlier round.
            GameOverManager.cpu_1_Multiplier = new LoserMultiplier(0, 0, 0, 0, 0);
            GameOverManager.cpu_2_Multiplier = new LoserMultiplier(0, 0, 0, 0, 0);
            GameOverManager.cpu_3_Multiplier = new LoserMultiplier(0, 0, 0, 0, 0);
            GameOverManager.player_Multiplier = new LoserMultiplier(0, 0, 0, 0, 0);

            // 패자들의 정보를 집계해야함
            switch (order)
            {
                // Each case scores exactly three decks and skips one: West skips cpu_1, North
                // cpu_2, East cpu_3 and South the player, so that seat keeps its zero multiplier.
                case HandOrder.West:
                    {
                        Vector4 temp = Vector4.zero;
                        temp = LoserCheck(cpu_2_Deck_List);
                        // The four Vector4 components are truncated to int, and the deck's current
                        // size is passed as the fifth argument.
                        GameOverManager.cpu_2_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, cpu_2_Deck_List.Count);
                        temp = LoserCheck(cpu_3_Deck_List);
                        GameOverManager.cpu_3_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, cpu_3_Deck_List.Count);
                        temp = LoserCheck(own_Deck_List);
                        GameOverManager.player_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, own_Deck_List.Count);
                    }
                    break;
                case HandOrder.North:
                    {
                        Vector4 temp = Vector4.zero;
                        temp = LoserCheck(cpu_1_Deck_List);
                        GameOverManager.cpu_1_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, cpu_1_Deck_List.Count);
                        temp = LoserCheck(cpu_3_Deck_List);
                        GameOverManager.cpu_3_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, cpu_3_Deck_List.Count);
                        temp = LoserCheck(own_Deck_List);
                        GameOverManager.player_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, own_Deck_List.Count);
                    }
                    break;
                case HandOrder.East:
                    {
                        Vector4 temp = Vector4.zero;
                        temp = LoserCheck(cpu_1_Deck_List);
                        GameOverManager.cpu_1_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, cpu_1_Deck_List.Count);
                        temp = LoserCheck(cpu_2_Deck_List);
                        GameOverManager.cpu_2_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, cpu_2_Deck_List.Count);
                        temp = LoserCheck(own_Deck_List);
                        GameOverManager.player_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, own_Deck_List.Count);
                    }
                    break;
                case HandOrder.South:
                    {
                        Vector4 temp = Vector4.zero;
                        temp = LoserCheck(cpu_1_Deck_List);
                        GameOverManager.cpu_1_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, cpu_1_Deck_List.Count);
                        temp = LoserCheck(cpu_2_Deck_List);
                        GameOverManager.cpu_2_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, cpu_2_Deck_List.Count);
                        temp = LoserCheck(cpu_3_Deck_List);
                        GameOverManager.cpu_3_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, cpu_3_Deck_List.Count);
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Mirrors ResultCheck for simulated play: the hand rank comes from tableHands instead of
    /// currentTableHands, the decks are the sim_Cpu lists and results go only to the sim_ fields,
    /// leaving GameOverManager untouched.
    /// </summary>
    void SimResultCheck(List<Vector3> selection, List<Vector3> tempList, HandOrder order, Vector4 tableHands)
    {   // 이곳에서 멀티 계산
        if (selection.Count == tempList.Count)  // 선택 패 개수와 목록에 있는 패 개수가 같으면 올인시킨것임
        {   // 올인 승리 보너스
            int basicCount = 1, twisterCount = 1, fFoAKCount = 1, fStraightFlushCount = 1, doubleCount = 1, numCount = 1;

            // Same doubling as ResultCheck: each selected card with x equal to 13 doubles
            // basicCount.
            foreach (Vector3 temp in selection)
                if (temp.x == 13) basicCount *= 2;

            // Same case mapping as ResultCheck, keyed on the passed tableHands rather than the
            // live table state.
            switch ((int)tableHands.x)      // 첫번째 단계가 무엇인가?
            {
                case 4: doubleCount = 2; break;
                case 5: fStraightFlushCount = 2; break;
                case 6: twisterCount = 2; break;
                case 7: fFoAKCount = 2; doubleCount = 2; break;
                case 13: numCount = 2; break;
            }

            sim_Winner_Multiplier = new WinnerMultiplier(
                basicCount, twisterCount, fFoAKCount, numCount, fStraightFlushCount, doubleCount
                );
            sim_Winner_Multiplier = new WinnerMultiplier(
                basicCount, twisterCount, fFoAKCount, numCount, fStraightFlushCount, doubleCount
                );
            // Resetting all four sim loser slots keeps the skipped seat at zero when these fields
            // are reused from an earlier simulation.
            sim_Cpu_1_Multiplier = new LoserMultiplier(0, 0, 0, 0, 0);
            sim_Cpu_2_Multiplier = new LoserMultiplier(0, 0, 0, 0, 0);
            sim_Cpu_3_Multiplier = new LoserMultiplier(0, 0, 0, 0, 0);
            sim_Cpu_4_Multiplier = new LoserMultiplier(0, 0, 0, 0, 0);

            // 패자들의 정보를 집계해야함
            switch (order)
            {
                // West skips sim_Cpu_1, North sim_Cpu_2, East sim_Cpu_3 and South sim_Cpu_4,
                // matching the live mapping with sim_Cpu_4 in the player's place.
                case HandOrder.West:
                    {
                        Vector4 temp = Vector4.zero;
                        temp = LoserCheck(sim_Cpu_2_Deck_List);
                        sim_Cpu_2_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, sim_Cpu_2_Deck_List.Count);
                        temp = LoserCheck(sim_Cpu_3_Deck_List);
                        sim_Cpu_3_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, sim_Cpu_3_Deck_List.Count);
                        temp = LoserCheck(sim_Cpu_4_Deck_List);
                        sim_Cpu_4_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, sim_Cpu_4_Deck_List.Count);
                    }
                    break;
                case HandOrder.North:
                    {
                        Vector4 temp = Vector4.zero;
                        temp = LoserCheck(sim_Cpu_1_Deck_List);
                        sim_Cpu_1_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, sim_Cpu_1_Deck_List.Count);
                        temp = LoserCheck(sim_Cpu_3_Deck_List);
                        sim_Cpu_3_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, sim_Cpu_3_Deck_List.Count);
                        temp = LoserCheck(sim_Cpu_4_Deck_List);
                        sim_Cpu_4_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, sim_Cpu_4_Deck_List.Count);
                    }
                    break;
                case HandOrder.East:
                    {
                        Vector4 temp = Vector4.zero;
                        temp = LoserCheck(sim_Cpu_1_Deck_List);
                        sim_Cpu_1_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, sim_Cpu_1_Deck_List.Count);
                        temp = LoserCheck(sim_Cpu_2_Deck_List);
                        sim_Cpu_2_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, sim_Cpu_2_Deck_List.Count);
                        temp = LoserCheck(sim_Cpu_4_Deck_List);
                        sim_Cpu_4_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, sim_Cpu_4_Deck_List.Count);
                    }
                    break;
                case HandOrder.South:
                    {
                        Vector4 temp = Vector4.zero;
                        temp = LoserCheck(sim_Cpu_1_Deck_List);
                        sim_Cpu_1_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, sim_Cpu_1_Deck_List.Count);
                        temp = LoserCheck(sim_Cpu_2_Deck_List);
                        sim_Cpu_2_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, sim_Cpu_2_Deck_List.Count);
                        temp = LoserCheck(sim_Cpu_3_Deck_List);
                        sim_Cpu_3_Multiplier = new LoserMultiplier((int)temp.x, (int)temp.y, (int)temp.z, (int)temp.w, sim_Cpu_3_Deck_List.Count);
                    }
                    break;
            }
        }
    }

    // 1. 패 개수 확인
    // 2. 숫자 2 확인
    // 3. Four of a Kind, 또는 Straight Flush 체크
    // 벡터 리턴 x:기본, y:숫자2, z:포카드, w:스트플
    Vector4 LoserCheck(List<Vector3> deck)
    {
        // Each factor is 1 or a power of 2: x is 2 for a deck of 10 or more cards and 1 for 9 or
        // fewer; y doubles per card with x equal to 13, so three such cards give 8; z and w are 2
        // when the matching count field is above zero.
        int basicLoseCount = 1, numCount = 1, fFoAKCount = 1, fStraightFlushCount = 1;

        if (deck.Count >= 10) basicLoseCount = 2;

        foreach (Vector3 temp in deck)
            if (temp.x == 13) numCount *= 2;

        // Order matters: the two count fields are read only after HandsCheck has run on this deck
        // with currentSelections, and they stay as the last checked deck left them once the
        // caller's loop ends.
        HandsCheck(deck, currentSelections);

        if (currentFoAKCounts > 0) fFoAKCount = 2;
        if (currentStraightFlushCounts > 0) fStraightFlushCount = 2;

        return new Vector4(basicLoseCount, numCount, fFoAKCount, fStraightFlushCount);
    }

    /// <summary>
    /// Only type 0 has an effect; any other value passes through the switch without action.
    /// </summary>
    void ButtonReset(int type)
    {
        switch (type)
        {
            case 0:
                // Each active child of the Bottom object plays the Button_FadeOut clip through its
                // own Animation component, so those children need one, while inactive children are
                // left as they are.
                Transform bottom_UI = bottom_Transform.FindChild("Bottom");
                foreach (Transform temp in bottom_UI)
                {
                    if (temp.gameObject.activeSelf)
                        temp.GetComponent<Animation>().Play("Button_FadeOut");
                }
                break;
            case 1:
                break;
        }
    }
}
