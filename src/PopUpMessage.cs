/*
 * Shows a modal message with one, two or three buttons. Placeholders in the message are filled
 * from whichever scene is current, and the text is wrapped to a line length chosen by language. A
 * caller sets rewards and currency when the text needs them, then calls Initialization with the
 * raw text, the button keys and a PopUpType value as an int. Initialization substitutes
 * placeholders, wraps the text, lays out the buttons and plays the entry animation. Transition and
 * Close hide the panel, and in the Gameplay scene they also clear GameManager.isSettingActive.
 */
using UnityEngine;

/// <summary>
/// Values are compared as ints against popUpMessage_Type, so callers pass these explicit numbers,
/// including the gaps after 13 and 24.
/// </summary>
public enum PopUpType{
	Result = 0,
	Monster = 1,
	FreePoint = 2,
	Coordinate = 3,
	FullSPAction = 4,
	Continue = 5,
	InsufficientCurrency = 6,
	ConnectAction = 7,
	InsufficientCard = 8,
	Leave = 9,
	Title = 10,
	TitleChange = 11,
	TitleLevel = 12,
	AddWishList = 13,
	IAB = 21,
	AutoSlowDownAd = 22,
	Challenge = 23,
	AddFriend = 24,
	IAB_Gems_4 = 30,
	IAB_Out_Of_Boards = 31,
	IAB_Gems_10 = 32
};

public class PopUpMessage : MonoBehaviour {
	public GameObject popUpMessage_Obj;
	public Animation popUpMessage_Anim;
	public TextMesh popUpMessage_Text;
	public GameObject btn_Yes_Obj;
	public GameObject btn_No_Obj;
	public GameObject btn_Leave_Obj;

	/// <summary>
	/// Read by Initialization as the placeholder value in several scenes, so it must be set before
	/// that call.
	/// </summary>
	public double rewards;
	/// <summary>
	/// Only read for Monster messages in the Purchase scene.
	/// </summary>
	public double currency;
	public Transform resolution_Transform;
	public int popUpMessage_Type = 0;

	/// <summary>
	/// Line width for ResolveTextSize, counted in characters: 40 for EN_US and 20 for ZH_TW. Other
	/// languages keep the previous value.
	/// </summary>
	private int textLength = 0;

	// Use this for initialization
	void Awake () {
		GameManager.SceneResolution(resolution_Transform, false);
	}

	public void Initialization(string text, string[] button, int type){
		switch(GameManager.language_Type){
			case "EN_US":
				textLength = 40;
				break;
			case "ZH_TW":
				textLength = 20;
				break;
		}
		popUpMessage_Type = type;
		// Which placeholders are replaced depends on the scene and type. Any placeholder a case
		// does not handle stays in the text as written.
		switch(GameManager.currentScene){
			case CurrentScene.GameOver:
				switch(popUpMessage_Type){
					case (int)PopUpType.IAB_Gems_4:
						text = text.Replace("%", rewards.ToString());
						break;
					default:
						text = text.Replace("%", "$ "+GameManager.CurrencyType(GameManager.gameOver_Manager.currentPPC*2));
						break;
				}
				break;
			case CurrentScene.SignIn:
				text = text.Replace("%", rewards.ToString());
				break;
			case CurrentScene.Friend:
				text = text.Replace("%", rewards.ToString());
				break;
			case CurrentScene.Level:
				text = text.Replace("%", GameManager.TextString("Level", "Level_" + GameManager.level_Manager.currentLevel, "Diamond"));
				text = text.Replace("#", GameManager.TextString("Others", "Game", GameManager.language_Type));
				break;
			case CurrentScene.Titles:
				switch(popUpMessage_Type){
					case (int)PopUpType.Title:
						// At CurrencyLevel 9 or above, the % is left unreplaced.
						if(GameManager.gameSave.CurrencyLevel < 9){
							text = text.Replace("%", ((int)GameManager.gameSave.CurrencyLevel+1).ToString());
						}
						break;
					case (int)PopUpType.TitleChange:
						if(GameManager.gameSave.CurrencyLevel < 9){
							text = text.Replace("%", GameManager.gameSave.CurrencyLevel.ToString());
						}
						break;
					default:
						text = text.Replace("%", GameManager.CurrencyType(long.Parse(GameManager.TextString("Title", "Title_" + GameManager.titles_Manager.currentTitle, "Coin"))));
						text = text.Replace("$", int.Parse(GameManager.TextString("Title", "Title_" + GameManager.titles_Manager.currentTitle, "Diamond")).ToString("N0"));
						break;
				}
				break;
			case CurrentScene.Quest:
				text = text.Replace("%", rewards.ToString());
				break;
			case CurrentScene.Purchase:
				switch(type){
					case (int)PopUpType.Monster:
						text = text.Replace("%", rewards.ToString("N0"));
						text = text.Replace("$", GameManager.CurrencyType(currency));
						break;
					default:
						text = text.Replace("%", GameManager.CurrencyType(rewards));
						break;
				}
				break;
			case CurrentScene.Menu:
				switch(popUpMessage_Type){
					case (int)PopUpType.IAB_Gems_4:
						text = text.Replace("[pile]", ReturnIABText(1.0f));
						break;
					case (int)PopUpType.IAB_Out_Of_Boards:
						text = text.Replace("[pouch]", ReturnIABText(1.0f));
						text = text.Replace("[total]", ReturnIABText(1.2f));
						break;
					case (int)PopUpType.IAB_Gems_10:
						text = text.Replace("[pouch]", ReturnIABText(1.0f));
						break;
					default:
						text = text.Replace("%", rewards.ToString("N0"));
						break;
				}
				break;
			default:
				text = text.Replace("%", rewards.ToString("N0"));
				break;
		}
		// Turns the two-character sequence backslash-n into a real newline before wrapping, so
		// those characters count toward the line length.
		text = text.Replace("\\n", "\n");
		popUpMessage_Obj.SetActive(true);
		text = ResolveTextSize(text, textLength);
		popUpMessage_Text.text = text;
		// With exactly two keys, button[0] labels No on the left and button[1] labels Yes on the
		// right. One key shows only No, centred. Three or more add Leave in the middle with
		// button[1], and keys past index 2 are ignored. The array must hold at least one key,
		// since the single-key branch reads button[0].
		if(button.Length > 1 && button.Length <= 2){
			btn_Yes_Obj.SetActive(true);
			btn_No_Obj.SetActive(true);
			btn_Leave_Obj.SetActive(false);
			btn_Yes_Obj.transform.name = "btn_pop_Yes";
			btn_No_Obj.transform.name = "btn_pop_No";
			btn_Yes_Obj.transform.localPosition = new Vector3(2f, -1.5f, 0);
			btn_No_Obj.transform.localPosition = new Vector3(-2f, -1.5f, 0);
			SetText(btn_Yes_Obj, button[1]);
			SetText(btn_No_Obj, button[0]);
		} else if(button.Length <= 1){
			btn_Yes_Obj.SetActive(false);
			btn_No_Obj.SetActive(true);
			btn_Leave_Obj.SetActive(false);
			btn_Yes_Obj.transform.name = "btn_pop_Yes";
			btn_No_Obj.transform.name = "btn_pop_No";
			btn_No_Obj.transform.localPosition = new Vector3(0f, -1.5f, 0);
			SetText(btn_No_Obj, button[0]);
		} else if(button.Length > 2){
			btn_Yes_Obj.SetActive(true);
			btn_No_Obj.SetActive(true);
			btn_Leave_Obj.SetActive(true);
			btn_Yes_Obj.transform.name = "btn_pop_Yes";
			btn_No_Obj.transform.name = "btn_pop_No";
			btn_Leave_Obj.transform.name = "btn_pop_Leave";
			btn_Yes_Obj.transform.localPosition = new Vector3(2.7f, -1.5f, 0);
			btn_Leave_Obj.transform.localPosition = new Vector3(0f, -1.5f, 0);
			btn_No_Obj.transform.localPosition = new Vector3(-2.7f, -1.5f, 0);
			SetText(btn_Yes_Obj, button[2]);
			SetText(btn_Leave_Obj, button[1]);
			SetText(btn_No_Obj, button[0]);
		}
		// Children of the message label mirror the final wrapped text.
		foreach(Transform tempTransform in popUpMessage_Text.transform){
			tempTransform.GetComponent<TextMesh>().text = popUpMessage_Text.text;
		}
		popUpMessage_Anim.Play("PopUpMessage_In");
	}

	public bool IsPlaying(){
		return popUpMessage_Anim.isPlaying;
	}

	public void Transition(){
        // The parent must have a child named Mask, which is hidden here.
        transform.parent.FindChild("Mask").gameObject.SetActive(false);
		popUpMessage_Obj.transform.localScale = Vector3.zero;
		if(GameManager.currentScene == CurrentScene.Gameplay){
			// In Gameplay, a Title message leaves isSettingActive set, unlike Close, which always
			// clears it.
			if(popUpMessage_Type!=(int)PopUpType.Title){
				GameManager.isSettingActive = false;
			}
		}
		popUpMessage_Obj.SetActive(false);
	}

	public void Close(){
		if(GameManager.currentScene == CurrentScene.Gameplay){
			GameManager.isSettingActive = false;
		}
		popUpMessage_Obj.SetActive(false);
	}

	private void SetText(GameObject tempObj, string name){
		TextMesh tempText = tempObj.transform.FindChild("Text").GetComponent<TextMesh>();
		// A key with no entry in the Buttons table is shown as written, so callers may pass
		// literal labels.
		if(!string.IsNullOrEmpty(GameManager.TextString("Buttons", name, GameManager.language_Type))){
			tempText.text = GameManager.TextString("Buttons", name, GameManager.language_Type);
		} else {
			tempText.text = name;
		}
		foreach(Transform tempTransform in tempText.transform){
			tempTransform.GetComponent<TextMesh>().text = tempText.text;
		}
	}

	/// <summary>
	/// Greedy wrapping. ZH_TW treats each character as a token joined with nothing, and EN_US
	/// treats space-separated words as tokens joined with a space. A line breaks before the token
	/// that would push it past lineLength. Any other language gives no tokens and returns an empty
	/// string.
	/// </summary>
	private string ResolveTextSize(string input, int lineLength){
		string[] words = new string[]{};
		switch(GameManager.language_Type){
			case "ZH_TW":
				words = new string[input.Length];
				for(int i = 0;i<input.Length;i++){
					words[i] = System.Convert.ToString(input.ToCharArray()[i]);
				}
				break;
			case "EN_US":
				words = input.Split(' ');
				break;
		}
		string finalWords = string.Empty;
		string currentWords = string.Empty;
		foreach(string y in words){
			string test = string.Empty;
			switch(GameManager.language_Type){
				case "ZH_TW":
					test = currentWords + string.Empty + y;
					break;
				case "EN_US":
					// The first English test starts with a space, which the end strips. With
					// lineLength 10, "aa bbb cccc dd" becomes "aa bbb" and "cccc dd" on two lines.
					test = currentWords + " " + y;
					break;
			}
			if(test.Length > lineLength){
				finalWords += currentWords + "\n";
				// A token longer than lineLength still starts its own line and is not split.
				currentWords = y;
			} else {
				currentWords = test;
			}
		}
		finalWords += currentWords;
		if(finalWords.Length > 0 && finalWords.Substring(0, 1) == " "){
			return finalWords.Substring(1, (finalWords.Length - 1));
		} else {
			return finalWords;
		}
	}

	private string ReturnIABText(float value){
		// The base amount is chosen by lastPurchase and falls back to the Gems_1 amount. value
		// scales it, so Gems_2 with 1.2 gives 780.
		switch((int)GameManager.gameSave.lastPurchase){
			case (int)PurchaseType.Gems_1:
				return (200*value).ToString("N0");
			case (int)PurchaseType.Gems_2:
				return (650*value).ToString("N0");
			case (int)PurchaseType.Gems_3:
				return (3125*value).ToString("N0");
			case (int)PurchaseType.Gems_4:
				return (8140*value).ToString("N0");
			case (int)PurchaseType.Gems_5:
				return (20375*value).ToString("N0");
			default:
				return (200*value).ToString("N0");
		}
	}
}
