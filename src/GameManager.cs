using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Holds what every screen shares: the managers, the save, the level table, the text tables, the
/// current scene and the shared helpers. Its Awake must run before the other game scripts read
/// these statics (after JalreToInit, which sets the ObscuredPrefs key and the language).
/// </summary>
public class GameManager : MonoBehaviour {
	public static GameManager game_Manager;
	public static GamePlayManager gamePlay_Manager;
	public static GameOverManager gameOver_Manager;
	public static MenuManager menu_Manager;
	public static LevelManager level_Manager;
	public static TitlesManager titles_Manager;
	public static PurchaseManager purchase_Manager;

	/// <summary>
	/// The managers in the scene, copied to the statics above in Awake.
	/// </summary>
	public GamePlayManager gamePlayManager;
	public GameOverManager gameOverManager;
	public MenuManager menuManager;
	public LevelManager levelManager;
	public TitlesManager titlesManager;
	public PurchaseManager purchaseManager;

	/// <summary>
	/// The table's root object, shown while a match runs and hidden on the menu.
	/// </summary>
	public GameObject gamePlay_Obj;
	/// <summary>
	/// 0 the button click, 1 the card touch.
	/// </summary>
	public AudioClip[] effectClips;
	/// <summary>
	/// The dialog shown over the table: the settings dialog during play and the next-round dialog
	/// at game over.
	/// </summary>
	public PopUpMessage popUpMessage;
	/// <summary>
	/// The dialog button released last frame, acted on this frame.
	/// </summary>
	private string popUpButton = string.Empty;

	public static GameSave gameSave;

	/// <summary>
	/// The levels, easiest first; entry 0 is level 1. price is paid per leftover card and
	/// condition is the coins the level is meant for.
	/// </summary>
	public static LevelInfo[] levelInfo = new LevelInfo[] {
		new LevelInfo(100, 0),
		new LevelInfo(200, 20000),
		new LevelInfo(500, 50000),
		new LevelInfo(1000, 100000),
		new LevelInfo(2000, 200000),
		new LevelInfo(5000, 500000),
		new LevelInfo(10000, 1000000),
		new LevelInfo(20000, 2000000),
		new LevelInfo(50000, 5000000),
		new LevelInfo(100000, 10000000)
	};
	/// <summary>
	/// The level being played, 1-based.
	/// </summary>
	public static int currentLevel = 1;
	public static CurrentScene currentScene = CurrentScene.Menu;
	public static State sceneState;
	public static string language_Type = "EN_US";
	public static bool firstBootUp;
	public static bool hasPlayed;
	public static bool isSettingActive;

	/// <summary>
	/// The blank avatar used when an opponent has no picture, and the player's own picture.
	/// </summary>
	public static Texture2D originalTexture;
	public static Texture2D selfTexture;

	/// <summary>
	/// Time left on each perk, refreshed every frame from the save; zero when not owned or run out.
	/// </summary>
	public static TimeSpan removeAdsSpan;
	public static TimeSpan removeCommisionSpan;
	public static TimeSpan expDoubleTimeSpan;
	public static TimeSpan vipSpan;

	private const string saveKey = "GameSave";
	private static readonly JsonSerializerOptions saveOptions = new JsonSerializerOptions { IncludeFields = true };
	/// <summary>
	/// table -> key -> column -> text, read once from Resources/Text.json beside the program.
	/// </summary>
	private static Dictionary<string, Dictionary<string, Dictionary<string, string>>> textTables;

	void Awake(){
		game_Manager = this;
		gamePlay_Manager = gamePlayManager;
		gameOver_Manager = gameOverManager;
		menu_Manager = menuManager;
		level_Manager = levelManager;
		titles_Manager = titlesManager;
		purchase_Manager = purchaseManager;

		originalTexture = new Texture2D(129, 129);
		Color[] pixels = new Color[129 * 129];
		for(int i = 0; i < pixels.Length; i++){
			pixels[i] = Color.white;
		}
		originalTexture.SetPixels(pixels);
		originalTexture.Apply();
		selfTexture = originalTexture;

		LoadGame();
		PerkUpdate();
	}

	void Update(){
		PerkUpdate();
		PopUpButtonCheck();
		SceneStateUpdate();
	}

	/// <summary>
	/// Follows sceneState once the round's deal has finished. EnteringGameOver (set by ClosingGame)
	/// starts the game-over screen; InitializingSetting (btn_Setting during play, mask already on)
	/// opens the settings dialog once; TransitionSetting (btn_Setting again, or Continue) closes it,
	/// hides the mask and goes back to Playing.
	/// </summary>
	private void SceneStateUpdate(){
		if(currentScene != CurrentScene.Gameplay || !gamePlay_Manager.hasFinishedDrawing){
			return;
		}
		switch(sceneState){
			case State.EnteringGameOver:
				currentScene = CurrentScene.GameOver;
				StartCoroutine(GameOverSequence());
				break;
			case State.InitializingSetting:
				if(!isSettingActive){
					isSettingActive = true;
					OpenPopUp("Dialog_Setting", new string[]{"Continue", "Leave"}, PopUpType.Leave);
				}
				break;
			case State.TransitionSetting:
				popUpMessage.Transition();
				gamePlay_Manager.mask_Obj.SetActive(false);
				sceneState = State.Playing;
				break;
		}
	}

	/// <summary>
	/// The game-over screen, each step after the animations of the one before: the previous
	/// screen's GameOver_Out ends, GameOver_In shows the screen, GameOver lays out the breakdown
	/// and leftover cards, the seats' GameOver_Loser_In ends, NextValue tweens the totals (0.5
	/// seconds), Initialization brings in the end panel, then CheckInGameAlert and the next-round
	/// dialog: No next round, Leave the menu, Yes next round with the bet doubled ("%" shows twice
	/// the price).
	/// </summary>
	private IEnumerator GameOverSequence(){
		while(gameOver_Manager.isPlaying()){
			yield return null;
		}
		gameOver_Manager.anim_GameOver.Play("GameOver_In");
		while(gameOver_Manager.isPlaying()){
			yield return null;
		}
		gameOver_Manager.GameOver();
		while(gameOver_Manager.player_Transform.GetComponent<Animation>().isPlaying || gameOver_Manager.cpu_1_Transform.GetComponent<Animation>().isPlaying ||
			gameOver_Manager.cpu_2_Transform.GetComponent<Animation>().isPlaying || gameOver_Manager.cpu_3_Transform.GetComponent<Animation>().isPlaying){
			yield return null;
		}
		gameOver_Manager.NextValue();
		yield return new WaitForSeconds(0.5f);
		gameOver_Manager.Initialization();
		while(gameOver_Manager.gameOverEnd_Anim.isPlaying){
			yield return null;
		}
		gameOver_Manager.CheckInGameAlert();
		OpenPopUp("Dialog_GameOver", new string[]{"Next", "Leave", "Double"}, PopUpType.Continue);
	}

	/// <summary>
	/// Opens the dialog with a text of the Others table and button keys of the Buttons table.
	/// </summary>
	private void OpenPopUp(string textKey, string[] buttons, PopUpType type){
		popUpMessage.Initialization(TextString("Others", textKey, language_Type), buttons, (int)type);
	}

	/// <summary>
	/// A tap lifted or a click released on a dialog button. At game over: btn_pop_No next round,
	/// btn_pop_Yes next round with the bet doubled, btn_pop_Leave the menu. In the settings dialog:
	/// btn_pop_No continues; the other button (btn_pop_Yes, labelled Leave) leaves to the menu.
	/// Presses count once PopUpMessage_In has ended, and act on the next frame, after every other
	/// script has seen this frame's input with the dialog still open, so the same release cannot
	/// also reach the menu or the table behind.
	/// </summary>
	private void PopUpButtonCheck(){
		string name = popUpButton;
		popUpButton = string.Empty;
		if((isSettingActive || currentScene == CurrentScene.GameOver) && popUpMessage.popUpMessage_Obj.activeSelf && !popUpMessage.IsPlaying()){
			RaycastHit hit;
			if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended && Physics.Raycast(Camera.main.ScreenPointToRay(Input.GetTouch(0).position), out hit, 100)){
				popUpButton = hit.transform.name;
			}
			if(Input.GetMouseButtonUp(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 100f)){
				popUpButton = hit.transform.name;
			}
		}
		switch(name){
			case "btn_pop_No":
				if(currentScene == CurrentScene.GameOver){
					NextRound(false);
				} else {
					sceneState = State.TransitionSetting;
				}
				break;
			case "btn_pop_Yes":
				if(currentScene == CurrentScene.GameOver){
					NextRound(true);
				} else {
					LeaveTable();
				}
				break;
			case "btn_pop_Leave":
				LeaveTable();
				break;
		}
	}

	/// <summary>
	/// Closes the game-over screen and deals the next round of the same match (ColorCheck is not
	/// run again). A doubled bet sets hasAddedBet, so DrawCards shows the bet panel and PreGameOver
	/// doubles the price, and doubles currentBetCounts; otherwise the count goes back to 1.
	/// </summary>
	private void NextRound(bool doubleBet){
		popUpMessage.Transition();
		gameOver_Manager.hasAddedBet = doubleBet;
		gamePlay_Manager.currentBetCounts = doubleBet ? System.Math.Max(gamePlay_Manager.currentBetCounts, 1) * 2 : 1;
		gameOver_Manager.Reset();
		currentScene = CurrentScene.Gameplay;
		gamePlay_Manager.StartCoroutine(gamePlay_Manager.DrawCards());
	}

	/// <summary>
	/// Back to the menu from either dialog: the game-over screen is reset, the table cleared and
	/// hidden (Deactivate), and the bet goes back to plain for the next match.
	/// </summary>
	private void LeaveTable(){
		popUpMessage.Transition();
		if(currentScene == CurrentScene.GameOver){
			gameOver_Manager.Reset();
		}
		gamePlay_Manager.mask_Obj.SetActive(false);
		gamePlay_Manager.Deactivate();
		gameOver_Manager.hasAddedBet = false;
		gamePlay_Manager.currentBetCounts = 1;
		currentScene = CurrentScene.Menu;
	}

	/// <summary>
	/// Reads the save, or on the first run makes one (starting coins, a player name, title 1) and
	/// stores it.
	/// </summary>
	private static void LoadGame(){
		string json = ObscuredPrefs.GetString(saveKey, string.Empty);
		if(string.IsNullOrEmpty(json)){
			gameSave = new GameSave();
			gameSave.PlayerName = TextString("Others", "PlayerName", language_Type);
			SaveGame();
			ObscuredPrefs.SetBool("FirstBootUp", false);
		} else {
			gameSave = JsonSerializer.Deserialize<GameSave>(json, saveOptions);
		}
	}

	public static void SaveGame(){
		ObscuredPrefs.SetString(saveKey, JsonSerializer.Serialize(gameSave, saveOptions));
	}

	private static void PerkUpdate(){
		removeAdsSpan = TimeLeft(ref gameSave.removeAds);
		removeCommisionSpan = TimeLeft(ref gameSave.removeCommision);
		expDoubleTimeSpan = TimeLeft(ref gameSave.expDoubleTime);
		vipSpan = TimeLeft(ref gameSave.vipExpirationDate);
	}

	/// <summary>
	/// Time until a unix expiry time; zero for 0 (not owned) and -99 (permanent). A perk whose time
	/// has passed goes back to 0 and the save is stored.
	/// </summary>
	private static TimeSpan TimeLeft(ref long timestamp){
		if(timestamp <= 0){
			return TimeSpan.Zero;
		}
		TimeSpan span = ReturnTimestamp(timestamp) - DateTime.Now;
		if(span > TimeSpan.Zero){
			return span;
		}
		timestamp = 0;
		SaveGame();
		return TimeSpan.Zero;
	}

	/// <summary>
	/// Unix time in seconds to local time.
	/// </summary>
	public static DateTime ReturnTimestamp(long timestamp){
		return DateTimeOffset.FromUnixTimeSeconds(timestamp).LocalDateTime;
	}

	/// <summary>
	/// The text of a key in a text table, in the given column (a language such as "EN_US", or a
	/// value column such as "EXP"); empty when the table has none.
	/// </summary>
	public static string TextString(string table, string key, string column){
		Dictionary<string, Dictionary<string, string>> rows;
		Dictionary<string, string> row;
		string text;
		if(TextTables().TryGetValue(table, out rows) && rows.TryGetValue(key, out row) && row.TryGetValue(column, out text)){
			return text;
		}
		return string.Empty;
	}

	/// <summary>
	/// How many keys a text table holds.
	/// </summary>
	public static int TextStringParentCount(string table){
		Dictionary<string, Dictionary<string, string>> rows;
		return TextTables().TryGetValue(table, out rows) ? rows.Count : 0;
	}

	private static Dictionary<string, Dictionary<string, Dictionary<string, string>>> TextTables(){
		if(textTables == null){
			string json = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "Text.json"));
			textTables = JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, Dictionary<string, string>>>>(json);
		}
		return textTables;
	}

	/// <summary>
	/// Money as shown on screen: the magnitude with thousands separators and no fraction, so
	/// -12345.6 gives "12,346". Callers add the sign themselves.
	/// </summary>
	public static string CurrencyType(double value){
		return System.Math.Abs(value).ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
	}

	public static double AddCurrency(double current, double amount){
		return current + amount;
	}

	/// <summary>
	/// Records progress towards an achievement. Played, Wins and Loses are also counted in the
	/// save, which the profile panel shows; the other kinds have no local record.
	/// </summary>
	public static void ReportProgress(Achievement achievement, double value){
		switch(achievement){
			case Achievement.Played:
				gameSave.Achievement_Played += (int)value;
				break;
			case Achievement.Wins:
				gameSave.Achievement_Win += (int)value;
				break;
			case Achievement.Loses:
				gameSave.Achievement_Lost += (int)value;
				break;
		}
	}

	/// <summary>
	/// Adds a settled round to the save's history: the amount won, or minus the amount lost.
	/// </summary>
	public static void ReportHistory(bool win, double amount){
		gameSave.History.Add(win ? amount : -amount);
	}

	/// <summary>
	/// Rounds won out of rounds played, from 0 to 100; 0 before the first round.
	/// </summary>
	public static float GetWinRate(){
		if(gameSave.Achievement_Played == 0){
			return 0f;
		}
		return (float)gameSave.Achievement_Win / gameSave.Achievement_Played * 100f;
	}

	/// <summary>
	/// Places and scales a screen root the way Loading does: its position, read against a 1136x640
	/// reference screen, becomes the same fraction of this screen (an axis at zero stays at the
	/// centre), and x and y are scaled by the aspect ratio against 16:9. keepPosition true (no
	/// caller passes it) only scales.
	/// </summary>
	public static void SceneResolution(Transform tempTransform, bool keepPosition){
		float screenScaledFactor = ((float)Screen.width / Screen.height) / (16f/9f);
		if(!keepPosition){
			Vector3 mainCameraChangeSize = Camera.main.WorldToScreenPoint(tempTransform.position);
			if(tempTransform.position.x == 0 && tempTransform.position.y == 0){
				mainCameraChangeSize = new Vector3(0.5f, 0.5f, 0f);
			} else if(tempTransform.position.x != 0 && tempTransform.position.y != 0){
				mainCameraChangeSize = new Vector3((float)mainCameraChangeSize.x / Screen.width, (float)mainCameraChangeSize.y / Screen.height, 0);
			} else if(tempTransform.position.x == 0 && tempTransform.position.y != 0){
				mainCameraChangeSize = new Vector3(0.5f, (float)mainCameraChangeSize.y / Screen.height, 0);
			} else {
				mainCameraChangeSize = new Vector3((float)mainCameraChangeSize.x / Screen.width, 0.5f, 0);
			}
			mainCameraChangeSize = Camera.main.ViewportToWorldPoint(mainCameraChangeSize);
			tempTransform.position = new Vector3(mainCameraChangeSize.x, mainCameraChangeSize.y, tempTransform.position.z);
		}
		tempTransform.localScale = new Vector3(screenScaledFactor, screenScaledFactor, 1);
	}
}
