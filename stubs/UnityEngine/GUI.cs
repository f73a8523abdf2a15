// Stands in for the Unity engine (UnityEngine.dll): the immediate-mode GUI, with no renderer. What a
// frame draws is kept in GUI.drawn, in screen pixels; a button is pressed when the host's pointer
// press falls inside it.
using System.Collections.Generic;

namespace UnityEngine
{
    public record Drawn(string kind, string text, Rect rect, int fontSize, Color color);

    public class GUIStyle
    {
        public int fontSize;
    }

    public class GUISkin : Object
    {
        public GUIStyle label = new GUIStyle();
    }

    public static class GUI
    {
        static readonly GUISkin defaultSkin = new GUISkin();
        static GUISkin current;
        public static Matrix4x4 matrix;
        public static Color color;
        /// <summary>What the last frame drew, in order.</summary>
        public static readonly List<Drawn> drawn = new List<Drawn>();

        public static GUISkin skin { get => current ?? defaultSkin; set => current = value; }

        /// <summary>Every script's OnGUI begins with the default skin, matrix and colour.</summary>
        internal static void Begin()
        {
            current = null;
            matrix = Matrix4x4.identity;
            color = Color.white;
        }

        public static bool Button(Rect position, string text, GUIStyle style = null)
        {
            Rect rect = Draw("button", position, text, (style ?? skin.label).fontSize);
            return PlayerLoop.press is Vector2 point && rect.Contains(point);
        }

        public static bool RepeatButton(Rect position, string text, GUIStyle style = null) => Button(position, text, style);

        public static void Label(Rect position, string text, GUIStyle style = null) { Draw("label", position, text, (style ?? skin.label).fontSize); }

        public static void DrawTexture(Rect position, Texture image) { Draw("texture", position, image?.name, 0); }

        static Rect Draw(string kind, Rect position, string text, int fontSize)
        {
            Vector3 from = matrix.MultiplyPoint(new Vector3(position.x, position.y, 0));
            Vector3 to = matrix.MultiplyPoint(new Vector3(position.x + position.width, position.y + position.height, 0));
            var rect = new Rect(from.x, from.y, to.x - from.x, to.y - from.y);
            drawn.Add(new Drawn(kind, text, rect, fontSize, color));
            return rect;
        }
    }

    public static class GUILayout
    {
        static Rect area;

        public static void BeginArea(Rect screenRect) { area = screenRect; }

        /// <summary>Takes the whole area.</summary>
        public static bool Button(string text) => GUI.Button(area, text);

        public static void EndArea() { }
    }
}
