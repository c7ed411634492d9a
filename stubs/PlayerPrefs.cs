// Stand-in for Unity's PlayerPrefs (UnityEngine): the stored values live in one text file, a line
// "key<TAB>value" each, written on Save and on quit, so that they survive a restart.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        // Only ints are kept: nothing stores a string, and Unity answers a string read of an int key
        // with the default.
        internal static readonly SortedDictionary<string, int> stored = new SortedDictionary<string, int>();
        static string file;

        internal static void Open(string path)
        {
            file = path;
            stored.Clear();
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split('\t');
                if (parts.Length == 2) stored[parts[0]] = int.Parse(parts[1]);
            }
        }

        public static bool HasKey(string key) { return stored.ContainsKey(key); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return stored.TryGetValue(key, out int value) ? value : defaultValue; }
        public static string GetString(string key) { return ""; }
        public static void SetInt(string key, int value) { stored[key] = value; }

        public static void Save()
        {
            if (file != null) File.WriteAllLines(file, stored.Select(p => p.Key + "\t" + p.Value));
        }
    }
}
