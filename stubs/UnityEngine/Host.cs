// Stand-in for the game engine (not the engine): the frame loop, time, input, logging, the application and
// Resources read from files under the output's Resources/ folder.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Not an engine API: the host program's handle on the stand-in, to run frames and deliver input.
    /// </summary>
    public static class Host
    {
        /// <summary>
        /// One frame: Start once for new behaviours, then FixedUpdate, Update and LateUpdate on active ones.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (string strMethod in new[] { "Start", "FixedUpdate", "Update", "LateUpdate" })
            {
                foreach (GameObject go in GameObject.s_listScene.ToArray())
                {
                    foreach (Component c in go.Components)
                    {
                        MonoBehaviour mb = c as MonoBehaviour;
                        if (mb == null || !mb.enabled || !go.activeInHierarchy || (strMethod == "Start") == mb.m_bStarted)
                            continue;
                        mb.m_bStarted = true;
                        mb.Call(strMethod);
                    }
                }
            }
            Input.s_bMouseUp = false;
        }

        /// <summary>
        /// A mouse click released at a screen position, seen by the next frame.
        /// </summary>
        public static void Click(Vector3 mousePosition)
        {
            Input.mousePosition = mousePosition;
            Input.s_bMouseUp = true;
        }
    }

    public static class Time
    {
        private static readonly Stopwatch s_watch = Stopwatch.StartNew();

        public static float deltaTime { get; internal set; }

        public static float realtimeSinceStartup { get { return (float)s_watch.Elapsed.TotalSeconds; } }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public TouchPhase phase { get; set; }
        public Vector2 position { get; set; }
    }

    public static class Input
    {
        internal static bool s_bMouseUp;

        public static Vector3 mousePosition { get; internal set; }

        /// <summary>
        /// The host has no touch screen.
        /// </summary>
        public static Touch[] touches { get { return new Touch[0]; } }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && s_bMouseUp;
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; private set; } = string.Empty;

        public static bool isEditor { get { return true; } }

        public static string persistentDataPath
        {
            get { return Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "PersistentData")).FullName; }
        }

        /// <summary>
        /// Replaces the current scene: its objects are destroyed.
        /// </summary>
        public static void LoadLevel(string name)
        {
            foreach (GameObject go in GameObject.s_listScene.ToArray())
                Object.DestroyImmediate(go);
            loadedLevelName = name;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    public static class GUILayout
    {
        /// <summary>
        /// Nothing is drawn; what was labelled is kept here.
        /// </summary>
        public static readonly List<string> Labels = new List<string>();

        public static void Label(string text)
        {
            Labels.Add(text);
        }
    }

    public class TextAsset : Object
    {
        public byte[] bytes { get; }

        public TextAsset(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public string text { get { return Encoding.UTF8.GetString(bytes); } }
    }

    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_dicLoaded = new Dictionary<string, Object>();

        /// <summary>
        /// The file Resources/path.* beside the program: .prefab gives a game object asset, .png a
        /// texture, .shader a shader, any other a text asset; null when there is none.
        /// </summary>
        public static Object Load(string path)
        {
            Object asset;
            if (s_dicLoaded.TryGetValue(path, out asset))
                return asset;
            string strDir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string[] aryFile = Directory.Exists(strDir) ? Directory.GetFiles(strDir, Path.GetFileName(path) + ".*") : new string[0];
            if (aryFile.Length == 0)
                return null;
            switch (Path.GetExtension(aryFile[0]))
            {
                case ".prefab": asset = LoadPrefab(aryFile[0]); break;
                case ".png": asset = new Texture2D(); break;
                case ".shader": asset = new Shader(); break;
                default: asset = new TextAsset(File.ReadAllBytes(aryFile[0])); break;
            }
            asset.name = Path.GetFileName(path);
            s_dicLoaded[path] = asset;
            return asset;
        }

        /// <summary>
        /// Each line names a component to add; "Animation a b" adds an Animation holding empty clips a and b.
        /// </summary>
        private static GameObject LoadPrefab(string file)
        {
            GameObject go = new GameObject(Path.GetFileNameWithoutExtension(file), false);
            foreach (string line in File.ReadAllLines(file))
            {
                string[] aryWord = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (aryWord.Length == 0)
                    continue;
                Component c = go.AddComponent(typeof(Object).Assembly.GetType("UnityEngine." + aryWord[0], true));
                for (int i = 1; i < aryWord.Length && c is Animation; i++)
                    ((Animation)c).AddClip(new AnimationClip { name = aryWord[i] }, aryWord[i]);
            }
            return go;
        }
    }
}
