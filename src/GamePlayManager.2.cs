/*
 * Fits the game table to the screen and swaps its sprites to match the chosen language. Awake
 * compares the screen's aspect ratio with 16:9 to get a width factor. It pins each UI group to a
 * fixed viewport point through the main camera and scales the group by that factor. It ends by
 * deactivating its parent, so the table stays hidden until other code turns it on. LanguageSetting
 * can run later: it rebuilds sprite names from GameManager.language_Type, shows the matching bet
 * label and then calls BetNumberCheck.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using MiniJSON;
using Parse;

public partial class GamePlayManager : MonoBehaviour
{
    int simulationCounts = 7;
    float luckStarModePercentage = 50f;
    string spriteName = "GameUI_Button_";
    public string lastWinner = "None";
    /// <summary>
    /// Awake sets this to 1, replacing the default of 2.
    /// </summary>
    int suitType = 2;

    private void Awake()
    {
        // The width factor is the screen's aspect divided by 16:9. For example, 1920x1080 gives
        // 1.0, and 2560x1080 gives 2.370 / 1.778 ≈ 1.333, so every scaled element grows by a third
        // on that screen.
        float viewport_ratio = (float)Screen.width / (float)Screen.height;
        float w_h_ratio = viewport_ratio / (16f / 9f);

        // Reads the saved voice index and falls back to 3 when the "PlayerVoice" key was never
        // stored.
        player_Voice_Index = ObscuredPrefs.GetInt("PlayerVoice", 3);

        suitType = 1;

        // Only the background's width follows the width factor, and its height stays at 1080, so
        // wider screens get a wider background at the same height.
        mainBackgroundSprite.dimensions = new Vector2((1920f) * w_h_ratio, (1080f));

        mask_Obj.SetActive(false);

        // Each group is matched by child name, so a child whose name fits no case keeps its editor
        // position and scale. Viewport (0,1) is the top-left corner, (1,0) is the bottom-right,
        // and z of 100 is the distance from the camera.
        foreach (Transform item in corner_Transform)
        {
            switch (item.name)
            {
                case "u_Left":
                    item.position = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, 100));
                    item.localScale = new Vector3(w_h_ratio, w_h_ratio, 1);
                    break;
                case "b_Left":
                    item.position = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, 100));
                    item.localScale = new Vector3(w_h_ratio, w_h_ratio, 1);
                    break;
                case "u_Right":
                    item.position = Camera.main.ViewportToWorldPoint(new Vector3(1, 1, 100));
                    item.localScale = new Vector3(w_h_ratio, w_h_ratio, 1);
                    break;
                case "b_Right":
                    item.position = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, 100));
                    item.localScale = new Vector3(w_h_ratio, w_h_ratio, 1);
                    break;
            }
        }

        foreach (Transform item in curtain_Transform)
        {
            switch (item.name)
            {
                case "Left":
                    item.position = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, 100));
                    item.localScale = new Vector3(w_h_ratio, w_h_ratio, 1);
                    break;
                case "Right":
                    item.position = Camera.main.ViewportToWorldPoint(new Vector3(1, 1, 100));
                    item.localScale = new Vector3(w_h_ratio, w_h_ratio, 1);
                    break;
            }
        }

        // These fractional viewport points place the left and right items near the bottom edge,
        // mirrored about the centre.
        foreach (Transform item in first_Transform)
        {
            switch (item.name)
            {
                case "Left":
                    item.position = Camera.main.ViewportToWorldPoint(new Vector3(0.15792254f, 0.13968751f, 100));
                    item.localScale = new Vector3(w_h_ratio, w_h_ratio, 1);
                    break;
                case "Right":
                    item.position = Camera.main.ViewportToWorldPoint(new Vector3(0.84119713f, 0.13968751f, 100));
                    item.localScale = new Vector3(w_h_ratio, w_h_ratio, 1);
                    break;
            }
        }

        foreach (Transform item in second_Transform)
        {
            switch (item.name)
            {
                case "Left":
                    item.position = Camera.main.ViewportToWorldPoint(new Vector3(0.13441901f, 0.014687499f, 100));
                    item.localScale = new Vector3(w_h_ratio, w_h_ratio, 1);
                    break;
                case "Right":
                    item.position = Camera.main.ViewportToWorldPoint(new Vector3(0.8647007f, 0.014687499f, 100));
                    item.localScale = new Vector3(w_h_ratio, w_h_ratio, 1);
                    break;
            }
        }

        foreach (Transform item in third_Transform)
        {
            switch (item.name)
            {
                case "u_Left":
                    item.position = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, 100));
                    item.localScale = new Vector3(w_h_ratio, w_h_ratio, 1);
                    break;
                case "b_Left":
                    item.position = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, 100));
                    item.localScale = new Vector3(w_h_ratio, w_h_ratio, 1);
                    break;
                case "u_Right":
                    item.position = Camera.main.ViewportToWorldPoint(new Vector3(1, 1, 100));
                    item.localScale = new Vector3(w_h_ratio, w_h_ratio, 1);
                    break;
                case "b_Right":
                    item.position = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, 100));
                    item.localScale = new Vector3(w_h_ratio, w_h_ratio, 1);
                    break;
            }
        }

        // This one is scaled but not moved, so it keeps its editor position.
        noHand_Transform.localScale = new Vector3(w_h_ratio, w_h_ratio, 1);

        // The light uses ten times the width factor, so on a 1.333 screen it ends up at about
        // 13.3.
        light_Transform.localScale = new Vector3(10 * w_h_ratio, 10 * w_h_ratio, 1);

        bet_Transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, 100));
        bet_Transform.localScale = new Vector3(w_h_ratio, w_h_ratio, 1);

        // The bottom group sits at depth 85, nearer the camera than the other groups, which sit at
        // 100.
        Vector3 tempVec3 = new Vector3(0.21681339f, 0.00078125f, 85);
        tempVec3 = Camera.main.ViewportToWorldPoint(tempVec3);
        bottom_Transform.position = tempVec3;
        bottom_Transform.localScale = new Vector3(w_h_ratio, w_h_ratio, 1);

        // The bottom-left group is pinned to viewport (1,0), the bottom-right corner.
        tempVec3 = new Vector3(1, 0, 100);
        tempVec3 = Camera.main.ViewportToWorldPoint(tempVec3);
        bottom_Left_Transform.position = tempVec3;
        bottom_Left_Transform.localScale = new Vector3(w_h_ratio, w_h_ratio, 1);

        tempVec3 = new Vector3(0, 0.00078125f, 100);
        tempVec3 = Camera.main.ViewportToWorldPoint(tempVec3);
        playerCurrency_Transform.position = tempVec3;
        playerCurrency_Transform.localScale = new Vector3(w_h_ratio, w_h_ratio, 1);

        // The three cpu seats sit at the left, top centre and right of the table, with the first
        // and third at the same height.
        tempVec3 = new Vector3(0.23873241f, 0.7496875f, 100);
        tempVec3 = Camera.main.ViewportToWorldPoint(tempVec3);
        cpu_1_Transform.position = tempVec3;
        cpu_1_Transform.localScale = new Vector3(w_h_ratio, w_h_ratio, 1);

        tempVec3 = new Vector3(0.5919014f, 0.89796877f, 100);
        tempVec3 = Camera.main.ViewportToWorldPoint(tempVec3);
        cpu_2_Transform.position = tempVec3;
        cpu_2_Transform.localScale = new Vector3(w_h_ratio, w_h_ratio, 1);

        tempVec3 = new Vector3(0.98987675f, 0.7496875f, 100);
        tempVec3 = Camera.main.ViewportToWorldPoint(tempVec3);
        cpu_3_Transform.position = tempVec3;
        cpu_3_Transform.localScale = new Vector3(w_h_ratio, w_h_ratio, 1);

        tempVec3 = new Vector3(0.5f, 0.5f, 100);
        tempVec3 = Camera.main.ViewportToWorldPoint(tempVec3);
        tableCards_Transform.position = tempVec3;
        // The table cards are centred and drawn 1.4 times larger than the other groups.
        tableCards_Transform.localScale = new Vector3(1.4f * w_h_ratio, 1.4f * w_h_ratio, 1);

        // Both language versions of the bet label are shrunk to zero scale here. LanguageSetting
        // only switches their active state and never restores their scale.
        bet_Transform.FindChild("ZH_TW").localScale = Vector3.zero;
        bet_Transform.FindChild("EN_US").localScale = Vector3.zero;

        bet_Transform.gameObject.SetActive(false);
        // This deactivates the parent and with it this object's hierarchy, so the table is hidden
        // until it is activated again from elsewhere.
        transform.parent.gameObject.SetActive(false);
    }

    public void LanguageSetting()
    {
        // Sprite names are a prefix plus the language code, for example "finished_EN_US". The same
        // name goes to the player and to all three cpu seats.
        ChangeSprite(playerClearedSprite, "finished_" + GameManager.language_Type);
        ChangeSprite(cpu_1_ClearedSprite, "finished_" + GameManager.language_Type);
        ChangeSprite(cpu_2_ClearedSprite, "finished_" + GameManager.language_Type);
        ChangeSprite(cpu_3_ClearedSprite, "finished_" + GameManager.language_Type);

        // Each localized sprite normally uses its object name as the prefix. This only produces a
        // valid sprite name if the object is named with a trailing underscore.
        for (int i = 0; i < localization_Sprites.Length; i++)
        {
            string mainName = localization_Sprites[i].name;
            // A sprite currently showing "btn_word_card2_EN_US" or "btn_word_card2_ZH_TW" is
            // remapped to the base "btn_word_card_". Switching to ZH_TW then gives
            // "btn_word_card_ZH_TW" whatever the object is named.
            if (localization_Sprites[i].CurrentSprite.name == "btn_word_card2_ZH_TW" || localization_Sprites[i].CurrentSprite.name == "btn_word_card2_EN_US")
            {
                mainName = "btn_word_card_";
            }

            localization_Sprites[i].SetSprite(mainName + GameManager.language_Type);
        }

        // Only EN_US and ZH_TW switch the bet label. Any other code leaves both children in their
        // current active state.
        switch (GameManager.language_Type)
        {
            case "EN_US":
                bet_Transform.FindChild("EN_US").gameObject.SetActive(true);
                bet_Transform.FindChild("ZH_TW").gameObject.SetActive(false);
                break;
            case "ZH_TW":
                bet_Transform.FindChild("EN_US").gameObject.SetActive(false);
                bet_Transform.FindChild("ZH_TW").gameObject.SetActive(true);
                break;
        }

        // The bet display is refreshed last, after the language-specific label has been activated.
        BetNumberCheck();
    }
}
