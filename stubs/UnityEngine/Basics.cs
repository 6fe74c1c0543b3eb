// Stand-in for the Unity engine (a host program, not rebuilt): Debug, Time, Mathf, Application,
// Color, Rect and the immediate-mode GUI, with the members the project calls. GUI keeps what the
// current frame drew so the host example and the tests can read it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Out.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Time
    {
        private static readonly Stopwatch clock = Stopwatch.StartNew();

        public static float realtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;
    }

    public static class Mathf
    {
        /// <summary>Rounds halves to even, as Unity does.</summary>
        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f);
        }
    }

    public static class Application
    {
        /// <summary>
        /// The setting UNITY_PERSISTENT_DATA_PATH, else ~/.config/unity3d/DefaultCompany/Game as
        /// Unity's folder is on Linux.
        /// </summary>
        public static string persistentDataPath =>
            Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH") ??
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile),
                ".config", "unity3d", "DefaultCompany", "Game");
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red => new Color(1, 0, 0, 1);

        public override string ToString()
        {
            return $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public override string ToString()
        {
            return $"(x:{x:F2}, y:{y:F2}, width:{width:F2}, height:{height:F2})";
        }
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    public class GUISkin
    {
        public GUIStyle label = new GUIStyle();
    }

    /// <summary>One label drawn in the current frame.</summary>
    public struct DrawnLabel
    {
        public Rect rect;
        public string text;
        public Color color;
        public int fontSize;
    }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();
        public static Color color = new Color(1, 1, 1, 1);
        public static readonly List<DrawnLabel> drawn = new List<DrawnLabel>();

        public static void Label(Rect position, string text)
        {
            drawn.Add(new DrawnLabel { rect = position, text = text, color = color, fontSize = skin.label.fontSize });
        }
    }
}
