// Stand-in for the Unity engine, not Unity itself: PlayerPrefs kept in a text file, one key=value a line,
// written on each Set. PLAYERPREFS_FILE names another file, so that each run or test can keep its own.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string loadedPath;
        static Dictionary<string, string> values;

        static string Path()
        {
            return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")
                ?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-standin", "PlayerPrefs.txt");
        }

        static Dictionary<string, string> Values()
        {
            string path = Path();
            if (path != loadedPath)
            {
                loadedPath = path;
                values = new Dictionary<string, string>();
                if (File.Exists(path))
                {
                    foreach (string line in File.ReadAllLines(path))
                    {
                        int eq = line.IndexOf('=');
                        values[line.Substring(0, eq)] = line.Substring(eq + 1);
                    }
                }
            }
            return values;
        }

        static void Set(string key, string value)
        {
            Values()[key] = value;
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(loadedPath)));
            // Each Set rewrites the whole file at once; Unity holds changes in memory until
            // PlayerPrefs.Save or quitting.
            File.WriteAllLines(loadedPath, values.Select(kv => kv.Key + "=" + kv.Value));
        }

        public static bool HasKey(string key)
        {
            return Values().ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            string value;
            return Values().TryGetValue(key, out value) ? int.Parse(value, CultureInfo.InvariantCulture) : 0;
        }

        public static float GetFloat(string key)
        {
            string value;
            return Values().TryGetValue(key, out value) ? float.Parse(value, CultureInfo.InvariantCulture) : 0f;
        }

        public static string GetString(string key)
        {
            string value;
            return Values().TryGetValue(key, out value) ? value : "";
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value.ToString("R", CultureInfo.InvariantCulture));
        }

        public static void SetString(string key, string value)
        {
            Set(key, value);
        }
    }
}
