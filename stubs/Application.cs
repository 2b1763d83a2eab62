/*
 * Stand-in for Unity's Application, PlayerPrefs, Resources, Screen and AudioListener. A level load
 * records the level and clears the scene but for the objects kept by DontDestroyOnLoad; PlayerPrefs
 * are kept in memory; Resources are the files of the game's Resources folder beside the program.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel;
        /// <summary>
        /// The host's record of the level last loaded by name, and of a request to quit.
        /// </summary>
        public static string loadedLevelName;
        public static bool quitRequested;

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            GameObject.scene.RemoveAll(obj => !obj.kept);
        }
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            GameObject.scene.RemoveAll(obj => !obj.kept);
        }
        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return prefs.TryGetValue(key, out object value) && value is int i ? i : 0;
        }
        public static void SetInt(string key, int value)
        {
            prefs[key] = value;
        }
        public static float GetFloat(string key)
        {
            return prefs.TryGetValue(key, out object value) && value is float f ? f : 0;
        }
        public static void SetFloat(string key, float value)
        {
            prefs[key] = value;
        }
        public static void DeleteAll()
        {
            prefs.Clear();
        }
    }

    public static class Resources
    {
        /// <summary>
        /// The animator controller of that name in the Resources folder, or null.
        /// </summary>
        public static Object Load(string path)
        {
            if (File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".controller")))
            {
                return new RuntimeAnimatorController { name = path };
            }
            return null;
        }
    }

    public static class Screen
    {
        public static ScreenOrientation orientation;
        public static bool autorotateToLandscapeLeft;
        public static bool autorotateToLandscapeRight;
        public static bool autorotateToPortrait;
        public static bool autorotateToPortraitUpsideDown;
    }

    public enum ScreenOrientation
    {
        LandscapeLeft,
        AutoRotation
    }

    public static class AudioListener
    {
        public static bool pause;
    }
}
