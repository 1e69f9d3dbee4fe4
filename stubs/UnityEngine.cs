// Stand-in for the Unity engine: only the members that the plug-in calls.
using System;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public struct Color
    {
        public float r, g, b;

        public static Color cyan
        {
            get { return new Color { r = 0f, g = 1f, b = 1f }; }
        }
    }

    public static class ColorUtility
    {
        public static string ToHtmlStringRGB(Color color)
        {
            return toHex(color.r) + toHex(color.g) + toHex(color.b);
        }

        private static string toHex(float channel)
        {
            return ((int)Math.Round(Math.Max(0f, Math.Min(1f, channel)) * 255f)).ToString("X2");
        }
    }

    public static class GUIUtility
    {
        // Stands in for the system clipboard.
        public static string systemCopyBuffer { get; set; } = "";
    }
}
