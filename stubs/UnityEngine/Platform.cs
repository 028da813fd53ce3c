// Stand-in for the Unity engine's player on the phone: Application, PlayerPrefs (in memory for
// the run), Random, Resources (PNG files beside the program) and the Java side of Android, whose
// calls are recorded and whose share sheet prints the intent it is given.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "UnityStandIn");

        /// <summary>The stand-in is the phone player, never the editor.</summary>
        public static bool isEditor => false;

        /// <summary>For the host: whether Quit was called.</summary>
        public static bool quitCalled { get; private set; }

        /// <summary>The scene is loaded at the start of the next frame.</summary>
        public static void LoadLevel(string name)
        {
            Engine.RequestLoad(name);
        }

        public static void OpenURL(string url)
        {
            Engine.Show("Application", "open URL " + url);
        }

        public static void Quit()
        {
            quitCalled = true;
            Engine.Show("Application", "quit");
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> strings = new Dictionary<string, string>();
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetString(string key, string value) => strings[key] = value;
        public static string GetString(string key) => strings.GetValueOrDefault(key, "");
        public static void SetInt(string key, int value) => ints[key] = value;
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>max is excluded.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    /// <summary>Loads Resources/PATH.png from the program's folder, named after PATH.</summary>
    public static class Resources
    {
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
            if (!File.Exists(file)) return null;
            Texture2D texture = new Texture2D(1, 1) { name = path };
            texture.LoadImage(File.ReadAllBytes(file));
            return texture;
        }

        public static T Load<T>(string path) where T : Object
        {
            Object asset = Load(path);
            if (typeof(T) == typeof(Sprite) && asset is Texture2D texture)
                asset = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f), 100);
            return asset as T;
        }
    }

    /// <summary>
    /// A Java object: calls are kept on it, an instance call returns the object itself (as an
    /// Intent's setters do), a static call returns an object of the class holding its arguments
    /// (as Uri.parse does), and startActivity prints the intent: that is the share sheet.
    /// </summary>
    public class AndroidJavaObject
    {
        static readonly Dictionary<string, object> statics = new Dictionary<string, object>
        {
            ["android.content.Intent.ACTION_SEND"] = "android.intent.action.SEND",
            ["android.content.Intent.EXTRA_STREAM"] = "android.intent.extra.STREAM",
            ["android.content.Intent.EXTRA_TEXT"] = "android.intent.extra.TEXT",
            ["android.content.Intent.EXTRA_SUBJECT"] = "android.intent.extra.SUBJECT",
            ["com.unity3d.player.UnityPlayer.currentActivity"] = new AndroidJavaObject("android.app.Activity"),
        };

        readonly string className;
        readonly object[] args;
        readonly List<string> calls = new List<string>();

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            this.args = args;
        }

        public void Call(string methodName, params object[] args)
        {
            calls.Add(methodName + "(" + string.Join(", ", args) + ")");
            if (methodName == "startActivity") Engine.Show(className, "startActivity " + args[0]);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return (T)(object)this;
        }

        public T GetStatic<T>(string fieldName) => (T)statics[className + "." + fieldName];

        public T CallStatic<T>(string methodName, params object[] args) => (T)(object)new AndroidJavaObject(className, args);

        public override string ToString() =>
            args.Length > 0 ? string.Join(", ", args) : className + string.Concat(calls.Select(c => " " + c));
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
