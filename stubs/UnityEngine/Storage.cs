// Stand-in for Unity's PlayerPrefs, Resources and SceneManager. PlayerPrefs keep their strings in
// a file (prefs.json) in the folder the GAME_SAVE_DIR setting names (else ./save), written on
// Save(), so that a second start continues the saved game. Resources.Load returns a blank prefab
// named after the path, with what the host declared for it. LoadScene clears the scene and lets
// the host build the named one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        public static string Folder
        {
            get { return Environment.GetEnvironmentVariable("GAME_SAVE_DIR") is string d && d != "" ? d : "save"; }
        }

        static string FilePath { get { return Path.Combine(Folder, "prefs.json"); } }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, string>();
                return values;
            }
        }

        public static string GetString(string key) { return Values.TryGetValue(key, out var v) ? v : ""; }
        public static void SetString(string key, string value) { Values[key] = value; }

        public static void Save()
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }

        /// <summary>Forgets what was read, so the next read comes from the file again (a new start).</summary>
        public static void Reload() { values = null; }
    }

    public static class Resources
    {
        static readonly Dictionary<string, GameObject> loaded = new Dictionary<string, GameObject>();
        /// <summary>The host's declaration of what the prefab at a path carries.</summary>
        public static Action<string, GameObject> declare = (path, prefab) => { };

        public static Object Load(string path)
        {
            if (loaded.TryGetValue(path, out var go)) return go;
            go = new GameObject(path.Substring(path.LastIndexOf('/') + 1), true);
            declare(path, go);
            return loaded[path] = go;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The host's builder of a scene's objects, by scene name.</summary>
        public static Action<string> build = name => { };

        public static void LoadScene(string sceneName)
        {
            Engine.ClearScene();
            build(sceneName);
        }
    }
}
