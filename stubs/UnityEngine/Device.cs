// Stands in for the Unity engine: what the device and its services do is printed as one line,
// and the scenes are loaded.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("Debug.Log: " + message);
    }

    public static class Handheld
    {
        public static void Vibrate() => Console.WriteLine("Handheld.Vibrate");
    }

    public static class Application
    {
        public static bool quitRequested;

        public static void Quit()
        {
            quitRequested = true;
            Console.WriteLine("Application.Quit");
        }
    }

    public static class Screen
    {
        public static int width = 1080;
        public static int height = 1920;
    }

    public class AudioSource : Component
    {
        public void Play() => Console.WriteLine("AudioSource.Play: " + gameObject.name);
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    /// <summary>
    /// Keeps its values in a plain file of key=value lines, which Save writes.
    /// </summary>
    public static class PlayerPrefs
    {
        static string path = "PlayerPrefs.txt";
        static Dictionary<string, float> values;

        /// <summary>
        /// Uses the given file from now on, reading again what it holds.
        /// </summary>
        public static void Open(string file)
        {
            path = file;
            values = null;
        }

        static Dictionary<string, float> Values => values ??= !File.Exists(path) ? new Dictionary<string, float>() :
            File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => float.Parse(pair[1], CultureInfo.InvariantCulture));

        public static float GetFloat(string key, float defaultValue) => Values.TryGetValue(key, out float value) ? value : defaultValue;

        public static void SetFloat(string key, float value) => Values[key] = value;

        public static void Save() => File.WriteAllLines(path, Values.Select(pair => pair.Key + "=" + pair.Value.ToString(CultureInfo.InvariantCulture)));
    }

    /// <summary>
    /// Android's Java bridge: an object keeps the calls made on it, and startActivity prints the
    /// intent it is handed. A static field is known by its name.
    /// </summary>
    public class AndroidJavaObject
    {
        string className;
        List<string> calls = new List<string>();

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public T GetStatic<T>(string fieldName)
        {
            string name = className + "." + fieldName;
            return (T)(typeof(T) == typeof(string) ? name : (object)new AndroidJavaObject(name));
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return (T)(object)this;
        }

        public void Call(string methodName, params object[] args)
        {
            calls.Add(methodName + "(" + string.Join(", ", args) + ")");
            if (methodName == "startActivity")
            {
                Console.WriteLine(className + ".startActivity: " + args[0]);
            }
        }

        public override string ToString() => className + " " + string.Join(" ", calls);
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Builds a scene, as Unity's scene files did; set by the host.
        /// </summary>
        public static Action<int> builder;
        public static int loaded;

        /// <summary>
        /// Drops the objects of the current scene and builds the other; Time.timeScale stays.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Console.WriteLine("SceneManager.LoadScene(" + sceneBuildIndex + ")");
            PlayerLoop.Clear();
            loaded = sceneBuildIndex;
            builder(sceneBuildIndex);
        }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Show() => Console.WriteLine("Advertisement.Show");
    }
}
