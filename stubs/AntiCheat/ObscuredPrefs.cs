// Stand-in for CodeStage Anti-Cheat Toolkit's ObscuredPrefs: encrypted key/value storage. Keys and values
// are XOR-ed with SetNewCryptoKey's key and base64-encoded, one "key<TAB>value" line each, in
// ObscuredPrefs.txt under Application.persistentDataPath. Loaded on first use (again when that path
// changes), written on every Set. Entries written under another crypto key are not found.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	public static class ObscuredPrefs
	{
		public const string FileName = "ObscuredPrefs.txt";
		private static string cryptoKey = "big2";
		private static string loadedPath;
		private static Dictionary<string, string> entries = new Dictionary<string, string>();

		public static string FilePath { get { return Path.Combine(UnityEngine.Application.persistentDataPath, FileName); } }

		public static void SetNewCryptoKey(string newKey) { cryptoKey = newKey ?? string.Empty; }

		public static bool HasKey(string key) { return Get(key) != null; }

		public static string GetString(string key, string defaultValue) { return Get(key) ?? defaultValue; }
		public static void SetString(string key, string value) { Set(key, value ?? string.Empty); }

		public static bool GetBool(string key) { return GetBool(key, false); }
		public static bool GetBool(string key, bool defaultValue)
		{
			string v = Get(key);
			return v == null ? defaultValue : v == "1";
		}
		public static void SetBool(string key, bool value) { Set(key, value ? "1" : "0"); }

		public static int GetInt(string key, int defaultValue)
		{
			int result;
			return int.TryParse(Get(key), out result) ? result : defaultValue;
		}
		public static void SetInt(string key, int value) { Set(key, value.ToString()); }

		private static string Get(string key)
		{
			Load();
			string stored;
			return entries.TryGetValue(Crypt(key), out stored) ? Encoding.UTF8.GetString(Xor(System.Convert.FromBase64String(stored))) : null;
		}

		/// <summary>
		/// Each Set writes every entry back to the file at once, whereas the library's
		/// ObscuredPrefs keeps its entries in Unity's PlayerPrefs.
		/// </summary>
		private static void Set(string key, string value)
		{
			Load();
			entries[Crypt(key)] = Crypt(value);
			Directory.CreateDirectory(Path.GetDirectoryName(loadedPath));
			StringBuilder text = new StringBuilder();
			foreach (KeyValuePair<string, string> e in entries)
				text.Append(e.Key).Append('\t').Append(e.Value).Append('\n');
			File.WriteAllText(loadedPath, text.ToString());
		}

		private static void Load()
		{
			string path = FilePath;
			if (path == loadedPath) return;
			loadedPath = path;
			entries = new Dictionary<string, string>();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				int tab = line.IndexOf('\t');
				if (tab > 0) entries[line.Substring(0, tab)] = line.Substring(tab + 1);
			}
		}

		private static string Crypt(string plain) { return System.Convert.ToBase64String(Xor(Encoding.UTF8.GetBytes(plain))); }

		private static byte[] Xor(byte[] data)
		{
			byte[] k = Encoding.UTF8.GetBytes(cryptoKey);
			if (k.Length > 0)
				for (int i = 0; i < data.Length; i++) data[i] ^= k[i % k.Length];
			return data;
		}
	}
}
