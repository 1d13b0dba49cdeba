using UnityEngine;

/// <summary>
/// The menu the program opens on. Under menu_Obj sit one button per level of GameManager.levelInfo,
/// named "btn_Level_1" to "btn_Level_N", and "btn_Profile"; each has a BoxCollider and a "Text"
/// child. Choosing a level starts a match at it; btn_Profile opens the profile panel.
/// </summary>
public class MenuManager : MonoBehaviour {
	public GameObject menu_Obj;
	public PersonalInfoManager personalInfo_Manager;

	private RaycastHit menuRayInfo;

	void Start(){
		// The program opens on the menu with the table hidden.
		GameManager.currentScene = CurrentScene.Menu;
		LanguageSetting();
		menu_Obj.SetActive(true);
		GameManager.game_Manager.gamePlay_Obj.SetActive(false);
	}

	/// <summary>
	/// While the menu is on screen, a finished touch or a mouse release on a button presses it.
	/// </summary>
	void Update(){
		if(!menu_Obj.activeSelf){
			return;
		}
		if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended){
			if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.GetTouch(0).position), out menuRayInfo, 100)){
				ButtonCheck(menuRayInfo.transform.name);
			}
		}
		if(Input.GetMouseButtonUp(0)){
			if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out menuRayInfo, 100f)){
				ButtonCheck(menuRayInfo.transform.name);
			}
		}
	}

	private void ButtonCheck(string name){
		if(name == "btn_Profile"){
			personalInfo_Manager.Initialization();
			return;
		}
		if(name.StartsWith("btn_Level_")){
			StartLevel(int.Parse(name.Substring("btn_Level_".Length)));
		}
	}

	/// <summary>
	/// Starts a match at a level (1-based): shows the table, sets it up once with ColorCheck and
	/// deals the first round.
	/// </summary>
	public void StartLevel(int level){
		GameManager.level_Manager.currentLevel = level;
		GameManager.currentLevel = level;
		GameManager.game_Manager.gamePlay_Obj.SetActive(true);
		menu_Obj.SetActive(false);
		GameManager.currentScene = CurrentScene.Gameplay;
		GameManager.gamePlay_Manager.ColorCheck();
		GameManager.gamePlay_Manager.StartCoroutine(GameManager.gamePlay_Manager.DrawCards());
	}

	/// <summary>
	/// Labels each level button with its name and price per card, and the profile button.
	/// </summary>
	private void LanguageSetting(){
		for(int i = 1; i <= GameManager.levelInfo.Length; i++){
			Transform button = menu_Obj.transform.FindChild("btn_Level_" + i);
			button.FindChild("Text").GetComponent<TextMesh>().text = GameManager.TextString("Level", "Level_" + i, "Name_" + GameManager.language_Type) +
				"  $ " + GameManager.CurrencyType(GameManager.levelInfo[i - 1].price);
		}
		menu_Obj.transform.FindChild("btn_Profile").FindChild("Text").GetComponent<TextMesh>().text = GameManager.TextString("Buttons", "Profile", GameManager.language_Type);
	}

	/// <summary>
	/// Rounds money down to three significant figures (5,432.17 becomes 5,430), so generated
	/// amounts read as round figures. Below 1,000 it only drops the fraction.
	/// </summary>
	public double NumberLimit(double value){
		if(value < 1000){
			return System.Math.Floor(value);
		}
		double unit = System.Math.Pow(10, System.Math.Floor(System.Math.Log10(value)) - 2);
		return System.Math.Floor(value / unit) * unit;
	}
}
