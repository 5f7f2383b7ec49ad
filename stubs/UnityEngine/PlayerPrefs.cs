// Stand-in for the Unity engine's PlayerPrefs: kept in memory and saved to playerprefs.txt under env GAME_DATA_DIR (default ./save);
// another GAME_DATA_DIR is another device.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class PlayerPrefs
	{
		private static Dictionary<string, int> ints_;
		private static string path_;

		public static bool HasKey(string key)
		{
			return Load().ContainsKey(key);
		}

		public static void SetInt(string key, int value)
		{
			Load()[key] = value;
			// Saves to disk at once, unlike Unity, which holds changes in memory until
			// PlayerPrefs.Save or application quit.
			Save();
		}

		private static string GetPath()
		{
			string dir = System.Environment.GetEnvironmentVariable("GAME_DATA_DIR");
			if (string.IsNullOrEmpty(dir))
			{
				dir = Path.Combine(System.Environment.CurrentDirectory, "save");
			}
			return Path.Combine(dir, "playerprefs.txt");
		}

		private static Dictionary<string, int> Load()
		{
			string path = GetPath();
			if (ints_ != null && path == path_)
			{
				return ints_;
			}
			ints_ = new Dictionary<string, int>();
			path_ = path;
			if (!File.Exists(path))
			{
				return ints_;
			}
			foreach (string line in File.ReadAllLines(path))
			{
				int tab = line.LastIndexOf('\t');
				int value;
				if (tab > 0 && int.TryParse(line.Substring(tab + 1), out value))
				{
					ints_[line.Substring(0, tab)] = value;
				}
			}
			return ints_;
		}

		private static void Save()
		{
			string path = GetPath();
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in ints_)
			{
				lines.Add(pair.Key + "\t" + pair.Value);
			}
			File.WriteAllLines(path, lines.ToArray());
		}
	}
}
