using UnityEngine;
using System;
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
		removeAdsSpan = TimeLeft(gameSave.removeAds);
		removeCommisionSpan = TimeLeft(gameSave.removeCommision);
		expDoubleTimeSpan = TimeLeft(gameSave.expDoubleTime);
		vipSpan = TimeLeft(gameSave.vipExpirationDate);
	}

	/// <summary>
	/// Time until a unix expiry time; zero for 0 (not owned), -99 (permanent) and times passed.
	/// </summary>
	private static TimeSpan TimeLeft(long timestamp){
		if(timestamp <= 0){
			return TimeSpan.Zero;
		}
		TimeSpan span = ReturnTimestamp(timestamp) - DateTime.Now;
		return span > TimeSpan.Zero ? span : TimeSpan.Zero;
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
				mainCameraChangeSize = new Vector3((float)mainCameraChangeSize.x / 1136, (float)mainCameraChangeSize.y / 640, 0);
			} else if(tempTransform.position.x == 0 && tempTransform.position.y != 0){
				mainCameraChangeSize = new Vector3(0.5f, (float)mainCameraChangeSize.y / 640, 0);
			} else {
				mainCameraChangeSize = new Vector3((float)mainCameraChangeSize.x / 1136, 0.5f, 0);
			}
			mainCameraChangeSize = Camera.main.ViewportToWorldPoint(mainCameraChangeSize);
			tempTransform.position = new Vector3(mainCameraChangeSize.x, mainCameraChangeSize.y, tempTransform.position.z);
		}
		tempTransform.localScale = new Vector3(screenScaledFactor, screenScaledFactor, 1);
	}
}
