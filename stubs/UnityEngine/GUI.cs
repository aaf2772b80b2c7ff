// Stand-in for the Unity engine's immediate mode GUI (GUI, GUILayout): nothing is rendered; each
// frame's controls are recorded as text for the host, and the clicks and typed text the host queued
// are answered. Not Unity's code.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum TextAnchor
    {
        UpperLeft,
        UpperCenter,
        UpperRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        LowerLeft,
        LowerCenter,
        LowerRight,
    }

    public class GUIStyle
    {
        public int fontSize { get; set; }
        public TextAnchor alignment { get; set; }
    }

    public class GUISkin
    {
        public GUIStyle button { get; } = new GUIStyle();
        public GUIStyle label { get; } = new GUIStyle();
        public GUIStyle toggle { get; } = new GUIStyle();
        public GUIStyle textArea { get; } = new GUIStyle();
    }

    public sealed class GUILayoutOption
    {
    }

    public static class GUIUtility
    {
        /// <summary>The device's clipboard text.</summary>
        public static string systemCopyBuffer { get; set; } = string.Empty;
    }

    public static class GUI
    {
        private static readonly Queue<KeyValuePair<bool, string>> input = new Queue<KeyValuePair<bool, string>>();
        private static List<string> frame = new List<string>();
        private static List<string> row;
        private static int rowDepth;

        public static GUISkin skin { get; private set; } = new GUISkin();
        public static Color backgroundColor { get; set; }

        /// <summary>The controls the last frame drew, one line each (a horizontal group on one line).</summary>
        public static List<string> Drawn { get; private set; } = new List<string>();

        /// <summary>Host: the next button, toggle or grid cell drawn with this text is clicked.</summary>
        public static void Click(string text)
        {
            input.Enqueue(new KeyValuePair<bool, string>(true, text));
        }

        /// <summary>Host: the next text area or field drawn gets this text.</summary>
        public static void Type(string text)
        {
            input.Enqueue(new KeyValuePair<bool, string>(false, text));
        }

        /// <summary>Host: the clicks and text not yet taken by a control.</summary>
        public static int Pending
        {
            get { return input.Count; }
        }

        internal static void BeginFrame()
        {
            frame = new List<string>();
            row = null;
            rowDepth = 0;
        }

        internal static void EndFrame()
        {
            Drawn = frame;
        }

        internal static void Reset()
        {
            input.Clear();
            Drawn = new List<string>();
            frame = new List<string>();
            skin = new GUISkin();
        }

        internal static void Record(string control)
        {
            if (row != null)
            {
                row.Add(control);
            }
            else
            {
                frame.Add(control);
            }
        }

        /// <summary>A horizontal group; one inside another goes on the outer one's line.</summary>
        internal static void BeginRow()
        {
            if (rowDepth++ == 0)
            {
                row = new List<string>();
            }
        }

        internal static void EndRow()
        {
            if (rowDepth > 0 && --rowDepth == 0)
            {
                frame.Add(string.Join(" | ", row));
                row = null;
            }
        }

        /// <summary>True, once, when the head of the queue is a click on one of these texts.</summary>
        internal static int Clicked(params string[] texts)
        {
            if (input.Count == 0 || !input.Peek().Key)
            {
                return -1;
            }
            int index = System.Array.IndexOf(texts, input.Peek().Value);
            if (index >= 0)
            {
                input.Dequeue();
            }
            return index;
        }

        internal static string Typed(string text)
        {
            if (input.Count == 0 || input.Peek().Key)
            {
                return text;
            }
            return input.Dequeue().Value;
        }

        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
        {
            return scrollPosition;
        }

        public static void EndScrollView()
        {
        }
    }

    public static class GUILayout
    {
        public static void Label(string text, params GUILayoutOption[] options)
        {
            GUI.Record("label: " + text);
        }

        public static bool Button(string text, params GUILayoutOption[] options)
        {
            GUI.Record("[" + text + "]");
            return GUI.Clicked(text) == 0;
        }

        public static bool Toggle(bool value, string text, params GUILayoutOption[] options)
        {
            GUI.Record((value ? "[x] " : "[ ] ") + text);
            return GUI.Clicked(text) == 0 ? !value : value;
        }

        public static string TextArea(string text, params GUILayoutOption[] options)
        {
            text = GUI.Typed(text);
            GUI.Record("text: " + text);
            return text;
        }

        /// <summary>The cell clicked, else the one selected; the selected cell is shown starred.</summary>
        public static int SelectionGrid(int selected, string[] texts, int xCount, params GUILayoutOption[] options)
        {
            GUI.Record("grid: " + string.Join(" ", texts.Select((t, i) => (i == selected ? "*[" : "[") + t + "]")));
            int clicked = GUI.Clicked(texts);
            return clicked >= 0 ? clicked : selected;
        }

        public static void Space(float pixels)
        {
        }

        public static void BeginHorizontal(params GUILayoutOption[] options)
        {
            GUI.BeginRow();
        }

        public static void EndHorizontal()
        {
            GUI.EndRow();
        }

        public static GUILayoutOption Width(float width)
        {
            return new GUILayoutOption();
        }

        public static GUILayoutOption Height(float height)
        {
            return new GUILayoutOption();
        }
    }
}
