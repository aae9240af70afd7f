// Stand-in for the Unity engine's saved preferences: whole numbers kept as "key=value" lines in
// PlayerPrefs.txt in the working directory, so that they survive a restart.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public static class PlayerPrefs {
		private const string FileName = "PlayerPrefs.txt";
		private static Dictionary<string, int> prefs;

		private static Dictionary<string, int> Load (){
			if (prefs == null) {
				prefs = new Dictionary<string, int> ();
				if (File.Exists (FileName)) {
					foreach (string line in File.ReadAllLines (FileName)) {
						int split = line.LastIndexOf ('=');
						prefs [line.Substring (0, split)] = int.Parse (line.Substring (split + 1));
					}
				}
			}
			return prefs;
		}

		private static void Save (){
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, int> pref in prefs) {
				lines.Add (pref.Key + "=" + pref.Value);
			}
			File.WriteAllLines (FileName, lines);
		}

		public static bool HasKey (string key){
			return Load ().ContainsKey (key);
		}

		public static int GetInt (string key){
			int value;
			Load ().TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value){
			Load () [key] = value;
			Save ();
		}

		public static void DeleteAll (){
			Load ().Clear ();
			Save ();
		}
	}
}
