/*
 * Runs once at startup to do four things: copy this component's inspector settings into JalreTo's
 * statics, resolve and store the game language, read the first-boot flag, and initialize JalreTo
 * and its offer wall. The crypto key is set before any ObscuredPrefs access. The language and dev
 * settings are assigned before InitializeWithAppKey is called. The object is kept across scene
 * loads.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class JalreToInit : MonoBehaviour {
	
	// -------------------------
	// BASIC CONFIG
	// -------------------------
	private const string serverUrlOrAppKey = "YOUR_APP_KEY";
	public string projectHashKey = "YOUR_PROJECT_HASH_KEY";
	public bool useFullUrl = false;
	
	// -------------------------
	// DEBUG CONFIG
	// -------------------------

	public bool devHasNetwork = false;
	/// <summary>
	/// These dev fields are copied into JalreTo only in Awake, so later changes to them are not
	/// passed on.
	/// </summary>
	public bool devInstalledApp = false;
	public string devGameID = JalreTo.DEV_GAME_ID;
	public string devGameName = JalreTo.DEV_USER_NAME;
	public string devVersion = string.Empty;

	// -------------------------
	// THIRD-PARTY CONFIG
	// -------------------------

	private const string tapjoyAppID = "YOUR_TAPJOY_APP_ID";
	private const string tapjoySecretKey = "YOUR_TAPJOY_SECRET_KEY";

	private const string googleAnalyticsTrackingID = "YOUR_GA_TRACKING_ID";

	private const string admobID = "YOUR_ADMOB_UNIT_ID";

	private const string pollfishApiKey = "YOUR_POLLFISH_API_KEY";

	private const string swayDistributionID = "";
	private const string swayAppID = "";

	void OnGUI()
	{
		// The 1x1 rect starts at the screen's width and height, the bottom-right corner in GUI
		// coordinates, and has an empty label.
		GUI.Button (
			new Rect(Screen.width, Screen.height, 1, 1), string.Empty
		);
	}

	void Awake()
	{
		// Set first so every ObscuredPrefs read and write below uses this key.
		ObscuredPrefs.SetNewCryptoKey ("YOUR_CRYPTO_KEY");

		// --------------------------------
		// Set basic JalreTo configurations
		// --------------------------------
		
		JalreTo.DEV_HAS_NETWORK = devHasNetwork;
		JalreTo.DEV_APP_VERSION = devVersion;
		JalreTo.DEV_GAME_ID = devGameID;
		JalreTo.DEV_USER_NAME = devGameName;
		JalreTo.DEV_INSTALLED_APP = devInstalledApp;
		// Debug mode is fixed to false here, with no inspector field for it.
		JalreTo.DEV_DEBUG = false;


		// A stored language wins over the system language. A stored value other than ZH_TW or
		// EN_US sets language_Type but leaves JalreTo.LanguageSetting unchanged.
		if (ObscuredPrefs.HasKey ("Language"))
		{
			GameManager.language_Type = ObscuredPrefs.GetString ("Language", "EN_US");
			switch (GameManager.language_Type)
			{
			case "ZH_TW":
				JalreTo.LanguageSetting = JalreTo.Language.ZH_TW;
				break;
			case "EN_US":
				JalreTo.LanguageSetting = JalreTo.Language.EN_US;
				break;
			}
		}
		else
		{
			SystemLanguage systemLanguage = Application.systemLanguage;

			// Chinese, ChineseSimplified and ChineseTraditional map to ZH_TW; every other language
			// falls to EN_US.
			switch (systemLanguage)
			{
			case SystemLanguage.Chinese:
			case SystemLanguage.ChineseSimplified:
			case SystemLanguage.ChineseTraditional:
				GameManager.language_Type = "ZH_TW";
				JalreTo.LanguageSetting = JalreTo.Language.ZH_TW;
				break;
			default:
				GameManager.language_Type = "EN_US";
				JalreTo.LanguageSetting = JalreTo.Language.EN_US;
				break;
			}

			// Saving the result means the next launch takes the stored-language branch above
			// instead of detecting again.
			ObscuredPrefs.SetString ("Language", GameManager.language_Type);
		}

		// Defaults to true when no value has been saved.
		GameManager.firstBootUp = ObscuredPrefs.GetBool ("FirstBootUp", true);

		// --------------------------------
		// Initializes JalreTo with App Key
		// --------------------------------
		
		JalreTo.InitializeWithAppKey(
			serverUrlOrAppKey,
            projectHashKey
		);

		// ---------------------------
		// Initialize offerwall system
		// ---------------------------
		
		JalreTo.InitOfferWall();

		DontDestroyOnLoad (gameObject);
	}
}
