// Stand-in for the Unity engine's PlayerPrefs: kept in memory, read from PlayerPrefs.txt in the working
// directory at first use and written there by Save() and when the app quits.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, object> prefs;

		static Dictionary<string, object> Prefs {
			get {
				if (prefs == null) {
					prefs = new Dictionary<string, object> ();
					foreach (string[] line in File.Exists (file) ? File.ReadAllLines (file).Select (l => l.Split ('\t')) : new string[0][]) {
						prefs [line [0]] = line [1] == "int" ? int.Parse (line [2]) : line [2];
					}
				}
				return prefs;
			}
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			return Prefs.TryGetValue (key, out object value) && value is int i ? i : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			Prefs [key] = value;
		}

		public static string GetString (string key, string defaultValue = "")
		{
			return Prefs.TryGetValue (key, out object value) && value is string s ? s : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			Prefs [key] = value;
		}

		public static bool HasKey (string key)
		{
			return Prefs.ContainsKey (key);
		}

		public static void DeleteAll ()
		{
			Prefs.Clear ();
		}

		public static void Save ()
		{
			File.WriteAllLines (file, Prefs.Select (p => p.Key + "\t" + (p.Value is int ? "int" : "string") + "\t" + p.Value));
		}
	}
}
