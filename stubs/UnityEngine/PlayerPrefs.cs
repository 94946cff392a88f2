// Stand-in for the Unity engine (UnityEngine): PlayerPrefs, kept in a JSON file (Host.SetPrefsFile) that is
// written on every Set.
using System.Collections.Generic;
using System.IO;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Saved ints and strings by key; a missing key gives 0 or "".
    /// </summary>
    public static class PlayerPrefs
    {
        class Data
        {
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
        }

        static Data data = new Data();
        static string file;

        public static int GetInt(string key) { return data.Ints.GetValueOrDefault(key); }
        public static string GetString(string key) { return data.Strings.GetValueOrDefault(key, ""); }

        public static void SetInt(string key, int value)
        {
            data.Strings.Remove(key);
            data.Ints[key] = value;
            Save();
        }

        public static void SetString(string key, string value)
        {
            data.Ints.Remove(key);
            data.Strings[key] = value;
            Save();
        }

        internal static void Load(string path)
        {
            file = path;
            data = File.Exists(path) ? JsonSerializer.Deserialize<Data>(File.ReadAllText(path)) : new Data();
        }

        static void Save()
        {
            if (file != null)
                File.WriteAllText(file, JsonSerializer.Serialize(data, new JsonSerializerOptions { WriteIndented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
        }
    }
}
