// Plain stand-in for the Unity engine, which is not rebuilt: the members that OwnionLang calls, enough to run it outside Unity.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum SystemLanguage
	{
		Unknown,
		ChineseSimplified,
		English,
		French,
		German,
		Italian,
		Japanese,
		Korean,
		Portuguese,
		Russian,
		Spanish,
	}

	// Kept in memory for the process
	public static class PlayerPrefs
	{
		private static Dictionary<string, int> _ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return _ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			_ints[key] = value;
		}

		public static void DeleteAll()
		{
			_ints.Clear();
		}
	}

	public class TextAsset
	{
		public string text { get; private set; }

		public TextAsset(string text)
		{
			this.text = text;
		}
	}

	// Reads Resources/<path>.<any extension> beside the running program, as Unity reads Assets/Resources
	public static class Resources
	{
		public static T Load<T>(string path) where T : TextAsset
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string folder = Path.GetDirectoryName(file);
			if(!Directory.Exists(folder)) return null;
			string[] found = Directory.GetFiles(folder, Path.GetFileName(file) + ".*");
			if(found.Length == 0) return null;
			return (T)new TextAsset(File.ReadAllText(found[0]));
		}

		public static void UnloadAsset(TextAsset asset)
		{
			// nothing to free here
		}
	}

	public static class Debug
	{
		public static void LogWarning(object message)
		{
			Console.Error.WriteLine(message);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	// No scene exists here
	public static class SceneManager
	{
		/// <summary>
		/// Only prints, unlike Unity, which loads the scene with this build index.
		/// </summary>
		public static void LoadScene(int sceneBuildIndex)
		{
			Console.WriteLine("LoadScene(" + sceneBuildIndex + ")");
		}
	}
}
