// Stand-in for the Unity engine: the immediate-mode GUI and GUIText. Nothing is drawn; labels are
// kept for the host to read, a button answers true when the host's mouse press of this frame falls
// on it, and a text field pressed that way takes the host's typed text.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public delegate void WindowFunction(int id);

        // Offset of the window being laid out; GUI rects are inside it.
        private static Vector2 sOrigin = Vector2.zero;

        // The screen rect of the text field that has the keyboard.
        private static Rect sFocus;

        // The label texts drawn during the last frame's OnGUI calls.
        public static readonly List<string> labels = new List<string>();

        public static void Label(Rect position, string text)
        {
            labels.Add(text);
        }

        public static bool Button(Rect position, string text)
        {
            if (!Input.GetMouseButtonDown(0))
            {
                return false;
            }
            // GUI y runs down from the top of the screen; mouse y runs up from the bottom.
            Vector3 m = Input.mousePosition;
            Vector2 p = new Vector2(m.x - sOrigin.x, Screen.height - m.y - sOrigin.y);
            return position.Contains(p);
        }

        // A press on the field gives it the keyboard; the focused field takes the typed text.
        public static string TextField(Rect position, string text)
        {
            Rect onScreen = new Rect(position.x + sOrigin.x, position.y + sOrigin.y, position.width, position.height);
            if (Button(position, null))
            {
                sFocus = onScreen;
            }
            if (sFocus.Equals(onScreen) && Input.inputString.Length > 0)
            {
                text = (text ?? string.Empty) + Input.inputString;
            }
            return text;
        }

        public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, string text)
        {
            Vector2 saved = sOrigin;
            sOrigin = new Vector2(saved.x + clientRect.x, saved.y + clientRect.y);
            try
            {
                func(id);
            }
            finally
            {
                sOrigin = saved;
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
