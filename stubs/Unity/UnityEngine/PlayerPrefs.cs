// Stand-in for the Unity engine's PlayerPrefs. Not the engine: the values live in one JSON file,
// PlayerPrefs.json under Application.persistentDataPath, written on Save, so they outlast a run.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
		}

		static readonly object gate = new object();
		static Store store;

		static string FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
		}

		/// <summary>The values, read from the file on first use.</summary>
		static Store Values
		{
			get
			{
				if (store == null)
				{
					store = File.Exists(FilePath)
						? JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath)) ?? new Store()
						: new Store();
				}
				return store;
			}
		}

		public static void SetInt(string key, int value)
		{
			lock (gate)
			{
				Values.Strings.Remove(key);
				Values.Ints[key] = value;
			}
		}

		/// <summary>The int under key, or defaultValue when the key holds none.</summary>
		public static int GetInt(string key, int defaultValue = 0)
		{
			lock (gate)
			{
				int value;
				return Values.Ints.TryGetValue(key, out value) ? value : defaultValue;
			}
		}

		public static void SetString(string key, string value)
		{
			lock (gate)
			{
				Values.Ints.Remove(key);
				Values.Strings[key] = value;
			}
		}

		/// <summary>The string under key, or defaultValue when the key holds none.</summary>
		public static string GetString(string key, string defaultValue = "")
		{
			lock (gate)
			{
				string value;
				return Values.Strings.TryGetValue(key, out value) ? value : defaultValue;
			}
		}

		public static bool HasKey(string key)
		{
			lock (gate)
			{
				return Values.Ints.ContainsKey(key) || Values.Strings.ContainsKey(key);
			}
		}

		/// <summary>Writes every value to the file.</summary>
		public static void Save()
		{
			lock (gate)
			{
				File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
			}
		}
	}
}
