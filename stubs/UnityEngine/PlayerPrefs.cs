// Stand-in for the Unity engine (UnityEngine), headless: PlayerPrefs kept in memory and in a JSON file.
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
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        internal static void Open(string path)
        {
            // Opened with no path, this stub uses a fresh random temp file, so nothing carries
            // over between runs, unlike Unity's persistent prefs.
            file = path ?? Path.Combine(Path.GetTempPath(), "playerprefs-" + Guid.NewGuid().ToString("N") + ".json");
            values.Clear();
            if (!File.Exists(file)) return;
            Store s = JsonSerializer.Deserialize<Store>(File.ReadAllText(file)) ?? new Store();
            foreach (var kv in s.ints) values[kv.Key] = kv.Value;
            foreach (var kv in s.floats) values[kv.Key] = kv.Value;
            foreach (var kv in s.strings) values[kv.Key] = kv.Value;
        }

        public static void Save()
        {
            Store s = new Store();
            foreach (var kv in values)
            {
                if (kv.Value is int i) s.ints[kv.Key] = i;
                else if (kv.Value is float f) s.floats[kv.Key] = f;
                else s.strings[kv.Key] = (string)kv.Value;
            }
            string dir = Path.GetDirectoryName(Path.GetFullPath(file));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(file, JsonSerializer.Serialize(s));
        }

        static T Get<T>(string key, T defaultValue)
        {
            if (file is null) Open(null);
            return values.TryGetValue(key, out object v) && v is T t ? t : defaultValue;
        }
        /// <summary>
        /// Every set writes the whole store to disk at once; Unity keeps changes in memory until
        /// Save or a normal quit.
        /// </summary>
        static void Set(string key, object value) { if (file is null) Open(null); values[key] = value; Save(); }

        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
    }
}
