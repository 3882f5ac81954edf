// Stands in for Unity's PlayerPrefs: kept in one JSON file, so a second run loads what the first
// saved. The file is PLAYERPREFS_FILE when that is set, else PlayerPrefs.json in the user's
// local application data folder, under unity-stub/. Changes are written at the end of each step.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        sealed class Store
        {
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> Floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
        }

        static string filePath = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-stub", "PlayerPrefs.json");
        static Store store;
        static bool dirty;

        /// <summary>Where the values are kept; setting it loads from the new file on next use.</summary>
        public static string FilePath
        {
            get => filePath;
            set { filePath = value; store = null; dirty = false; }
        }

        static Store Values
        {
            get
            {
                if (store == null)
                    store = File.Exists(filePath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(filePath)) : new Store();
                return store;
            }
        }

        public static int GetInt(string key, int defaultValue = 0) => Values.Ints.TryGetValue(key, out int v) ? v : defaultValue;

        public static float GetFloat(string key, float defaultValue = 0f) => Values.Floats.TryGetValue(key, out float v) ? v : defaultValue;

        public static string GetString(string key, string defaultValue = "") => Values.Strings.TryGetValue(key, out string v) ? v : defaultValue;

        public static void SetInt(string key, int value) { Values.Ints[key] = value; dirty = true; }

        public static void SetFloat(string key, float value) { Values.Floats[key] = value; dirty = true; }

        public static void SetString(string key, string value) { Values.Strings[key] = value; dirty = true; }

        public static void DeleteAll() { store = new Store(); dirty = true; }

        /// <summary>Writes the file if anything changed.</summary>
        public static void Save()
        {
            if (!dirty)
                return;
            string folder = Path.GetDirectoryName(Path.GetFullPath(filePath));
            Directory.CreateDirectory(folder);
            File.WriteAllText(filePath, JsonSerializer.Serialize(Values));
            dirty = false;
        }
    }
}
