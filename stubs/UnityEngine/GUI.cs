// Stand-in for the Unity engine: the immediate-mode GUI and GUIText. Nothing is drawn; labels are
// kept for the host to read, and a button answers true when the host's mouse press of this frame
// falls on it. The host can also press a button by its text and type into a field by its order in
// its window (field1, field2, ...); both take effect in the next frame's OnGUI pass, and Dump lists
// the controls of the last pass.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public delegate void WindowFunction(int id);

        // Offset of the window being laid out; GUI rects are inside it.
        private static Vector2 sOrigin = Vector2.zero;

        // The label texts drawn during the last frame's OnGUI calls.
        public static readonly List<string> labels = new List<string>();

        // The controls drawn during the last frame's OnGUI calls, one a line for Dump.
        private static readonly List<string> sDrawn = new List<string>();

        // Text fields drawn so far in the current window (or outside windows).
        private static int sFieldCount;

        // The host's press by button text and typing by field name, with the frame they are for.
        private static string sPressText;
        private static int sPressFrame = -1;
        private static string sTypeName;
        private static string sTypeText;
        private static int sTypeFrame = -1;

        // Clears the last frame's controls before a new OnGUI pass.
        internal static void NewFrame()
        {
            labels.Clear();
            sDrawn.Clear();
            sFieldCount = 0;
        }

        // Host input: presses the button with this text if the last pass drew one.
        public static bool Click(string text)
        {
            if (!sDrawn.Contains("button \"" + text + "\""))
            {
                return false;
            }
            sPressText = text;
            sPressFrame = Time.frameCount + 1;
            return true;
        }

        // Host input: types the text into the named field if the last pass drew it.
        public static bool Type(string name, string text)
        {
            if (!sDrawn.Exists(d => d.StartsWith(name + " [")))
            {
                return false;
            }
            sTypeName = name;
            sTypeText = text;
            sTypeFrame = Time.frameCount + 1;
            return true;
        }

        // Host output: the controls of the last pass, one a line.
        public static string Dump()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (string d in sDrawn)
            {
                sb.Append("GUI ").AppendLine(d);
            }
            return sb.ToString();
        }

        public static void Label(Rect position, string text)
        {
            labels.Add(text);
            sDrawn.Add("label \"" + text + "\"");
        }

        public static bool Button(Rect position, string text)
        {
            if (text != null)
            {
                sDrawn.Add("button \"" + text + "\"");
                if (text == sPressText && sPressFrame == Time.frameCount)
                {
                    sPressText = null;
                    return true;
                }
            }
            if (!Input.GetMouseButtonDown(0))
            {
                return false;
            }
            // GUI y runs down from the top of the screen; mouse y runs up from the bottom.
            Vector3 m = Input.mousePosition;
            Vector2 p = new Vector2(m.x - sOrigin.x, Screen.height - m.y - sOrigin.y);
            return position.Contains(p);
        }

        // The field takes the host's typed text.
        public static string TextField(Rect position, string text)
        {
            string name = "field" + (++sFieldCount);
            if (name == sTypeName && sTypeFrame == Time.frameCount)
            {
                sTypeName = null;
                text = sTypeText;
            }
            sDrawn.Add(name + " [" + text + "]");
            return text;
        }

        public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, string text)
        {
            Vector2 saved = sOrigin;
            int savedFields = sFieldCount;
            sOrigin = new Vector2(saved.x + clientRect.x, saved.y + clientRect.y);
            sFieldCount = 0;
            sDrawn.Add("window \"" + text + "\"");
            try
            {
                func(id);
            }
            finally
            {
                sOrigin = saved;
                sFieldCount = savedFields;
            }
            return clientRect;
        }
    }

    public sealed class GUIText : Behaviour
    {
        public string text { get; set; }

        public int fontSize { get; set; }

        public Material material { get; set; } = new Material(Shader.Find("GUI/Text Shader"));
    }
}
