// Stand-in for Unity's PlayerPrefs. Not Unity: kept in a plain JSON file, playerprefs.txt in the
// working folder, or the file that the environment variable PLAYERPREFS_FILE names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Saved saved;
		static string loadedFrom;

		static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

		public static int GetInt(string key) => Values.Ints.TryGetValue(key, out var value) ? value : 0;
		public static string GetString(string key) => Values.Strings.TryGetValue(key, out var value) ? value : "";

		public static void SetInt(string key, int value) => Set(Values.Ints, Values.Strings, key, value);
		public static void SetString(string key, string value) => Set(Values.Strings, Values.Ints, key, value);

		public static void DeleteAll()
		{
			saved = new Saved();
			Save();
		}

		/// <summary>Every saved key and value, for the host.</summary>
		public static IEnumerable<KeyValuePair<string, object>> All =>
			Values.Ints.Select(p => new KeyValuePair<string, object>(p.Key, p.Value))
				.Concat(Values.Strings.Select(p => new KeyValuePair<string, object>(p.Key, p.Value)))
				.OrderBy(p => p.Key, StringComparer.Ordinal);

		static Saved Values
		{
			get
			{
				if (saved == null || loadedFrom != Path)
				{
					loadedFrom = Path;
					saved = File.Exists(Path) ? JsonSerializer.Deserialize<Saved>(File.ReadAllText(Path)) : new Saved();
				}
				return saved;
			}
		}

		/// <summary>A key holds one type at a time; the file is written only when a value changes.</summary>
		static void Set<T, TOther>(Dictionary<string, T> into, Dictionary<string, TOther> other, string key, T value)
		{
			if (into.TryGetValue(key, out var old) && Equals(old, value))
				return;
			other.Remove(key);
			into[key] = value;
			Save();
		}

		static void Save() => File.WriteAllText(Path, JsonSerializer.Serialize(saved, new JsonSerializerOptions { WriteIndented = true }));

		class Saved
		{
			public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
		}
	}
}
