// Stand-in for Unity's immediate-mode GUI (UnityEngine.GUI, GUIStyle, GUISkin). Nothing is rendered:
// each call records what it would draw for the host to show, and a button answers the host's tap.
using System.Collections.Generic;
using UnityStandIn;

namespace UnityEngine
{
    public sealed class GUIStyleState
    {
        public Texture2D background;
        public Color textColor;
    }

    public sealed class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
        public int fontSize;
        public Font font;
    }

    public sealed class GUISkin : Object { }

    public static class GUI
    {
        static readonly Stack<Vector2> groups = new Stack<Vector2>();
        static Vector2 offset;
        public static GUISkin skin;

        internal static void Reset()
        {
            groups.Clear();
            offset = new Vector2(0, 0);
        }

        public static void BeginGroup(Rect position)
        {
            groups.Push(offset);
            // This only shifts later rects; Unity also clips drawing to the group, which this stub
            // does not.
            offset = new Vector2(offset.x + position.x, offset.y + position.y);
        }

        public static void EndGroup() { offset = groups.Pop(); }

        public static void DrawTexture(Rect position, Texture image) { Player.Draw("texture", Place(position), image); }

        /// <summary>
        /// The text argument is ignored here; Unity draws it on the button.
        /// </summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Rect placed = Place(position);
            Player.Draw("button", placed, style.normal.background);
            return Player.Click(placed);
        }

        public static bool RepeatButton(Rect position, Texture image)
        {
            Rect placed = Place(position);
            Player.Draw("button", placed, image);
            return Player.Click(placed);
        }

        static Rect Place(Rect r) { return new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height); }
    }
}
