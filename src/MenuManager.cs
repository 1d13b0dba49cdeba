using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// The menu the program opens on. Under menu_Obj sit one button per level of GameManager.levelInfo,
/// named "btn_Level_1" to "btn_Level_N", and "btn_Profile"; each has a BoxCollider and a "Text"
/// child. Choosing a level starts a match at it; btn_Profile opens the profile panel. While the
/// panel is open only its voice options and its "btn_Close" answer.
/// </summary>
public class MenuManager : MonoBehaviour {
	public GameObject menu_Obj;
	public PersonalInfoManager personalInfo_Manager;

	private RaycastHit menuRayInfo;
	/// <summary>
	/// Set while the profile panel plays its closing animation; it is hidden once that stops.
	/// </summary>
	private bool isClosingProfile = false;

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
		if(isClosingProfile && !personalInfo_Manager.IsPlaying()){
			isClosingProfile = false;
			personalInfo_Manager.Close();
		}
		if(!menu_Obj.activeSelf){
			return;
		}
		if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended){
			if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.GetTouch(0).position), out menuRayInfo, 100)){
				PressCheck(menuRayInfo.transform);
			}
		}
		if(Input.GetMouseButtonUp(0)){
			if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out menuRayInfo, 100f)){
				PressCheck(menuRayInfo.transform);
			}
		}
	}

	private void PressCheck(Transform hit){
		if(personalInfo_Manager.personalInfo_Obj.activeSelf){
			ProfileCheck(hit);
		} else {
			ButtonCheck(hit.name);
		}
	}

	/// <summary>
	/// The profile panel's clicks. A voice option stores the index VoiceUpdate reads (3 man_1, 4
	/// man_2, 1 woman_1, 2 woman_2) under "PlayerVoice", which GamePlayManager.Awake reads back on
	/// the next launch. btn_Close plays the closing animation; Update hides the panel when it ends.
	/// </summary>
	private void ProfileCheck(Transform hit){
		if(isClosingProfile){
			return;
		}
		if(hit == personalInfo_Manager.man_1_Transform){
			VoiceSelect(3);
		} else if(hit == personalInfo_Manager.man_2_Transform){
			VoiceSelect(4);
		} else if(hit == personalInfo_Manager.woman_1_Transform){
			VoiceSelect(1);
		} else if(hit == personalInfo_Manager.woman_2_Transform){
			VoiceSelect(2);
		} else if(hit.name == "btn_Close"){
			// An opening animation still running is stopped so the closing one starts at once.
			if(personalInfo_Manager.IsPlaying()){
				personalInfo_Manager.Stop();
			}
			personalInfo_Manager.Transition();
			isClosingProfile = true;
		}
	}

	private void VoiceSelect(int index){
		GameManager.gamePlay_Manager.player_Voice_Index = index;
		ObscuredPrefs.SetInt("PlayerVoice", index);
		personalInfo_Manager.VoiceUpdate();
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
	/// Starts a match at a level (1-based): shows the table, takes the online service's profiles,
	/// sets the table up once with ColorCheck and deals the first round.
	/// </summary>
	public void StartLevel(int level){
		GameManager.level_Manager.currentLevel = level;
		GameManager.currentLevel = level;
		GameManager.game_Manager.gamePlay_Obj.SetActive(true);
		menu_Obj.SetActive(false);
		GameManager.currentScene = CurrentScene.Gameplay;
		GamePlayManager.cpu_Infos = OnlineService.Players();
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
