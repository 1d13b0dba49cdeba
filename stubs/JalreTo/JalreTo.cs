// Stand-in for JalreTo, the maker's SDK (offer wall, analytics, crash reports, in-game alerts; a server
// that is not rebuilt). Init calls only record that they ran; crash reports go to crash.log and the
// console; in-game alerts are read from ingame_alerts.txt (one message a line); both files live under
// Application.persistentDataPath.
using System.IO;

public static class JalreTo
{
	public enum Language { ZH_TW, EN_US }

	public const string CrashLogFile = "crash.log";
	public const string AlertsFile = "ingame_alerts.txt";

	public static Language LanguageSetting;
	public static string DEV_GAME_ID = string.Empty;
	public static string DEV_USER_NAME = string.Empty;
	public static string DEV_APP_VERSION = string.Empty;
	public static bool DEV_HAS_NETWORK, DEV_INSTALLED_APP, DEV_DEBUG;

	/// Host/test hooks: set once the calls ran.
	public static bool InitializedWithAppKey, OfferWallInitialized;

	public static void InitializeWithAppKey(string appKey, string hashKey) { InitializedWithAppKey = true; }

	public static void InitOfferWall() { OfferWallInitialized = true; }

	public static string CrashLogPath { get { return Path.Combine(UnityEngine.Application.persistentDataPath, CrashLogFile); } }
	public static string AlertsPath { get { return Path.Combine(UnityEngine.Application.persistentDataPath, AlertsFile); } }

	public static void ReportCrash(string condition, string stackTrace)
	{
		string report = condition + "\n" + stackTrace;
		Directory.CreateDirectory(Path.GetDirectoryName(CrashLogPath));
		File.AppendAllText(CrashLogPath, report + "\n");
		System.Console.WriteLine("JalreTo crash report: " + report);
	}

	/// The messages waiting to be shown; an empty array when there are none.
	public static string[] GetInGameAlertMessage()
	{
		if (!File.Exists(AlertsPath)) return new string[0];
		return System.Array.FindAll(File.ReadAllLines(AlertsPath), line => line.Trim().Length > 0);
	}
}
