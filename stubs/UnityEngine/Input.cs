// Stand-in for the Unity engine (UnityEngine): Input and the on-screen keyboard. The machine has
// no touch screen, so no button is held and no touch is down unless the host sets them.
namespace UnityEngine
{
    public static class Input
    {
        static readonly bool[] buttons = new bool[3];
        static Touch[] current = new Touch[0];

        public static int touchCount { get { return current.Length; } }
        public static Touch[] touches { get { return (Touch[])current.Clone(); } }
        public static bool GetMouseButton(int button) { return buttons[button]; }
        /// <summary>Where the pointer is on the screen; the host sets it.</summary>
        public static Vector3 mousePosition { get; set; }

        /// <summary>The host's part: a mouse button pressed or let go.</summary>
        public static void SetMouseButton(int button, bool down) { buttons[button] = down; }
        /// <summary>The host's part: the touches now on the screen (none when called with nothing).</summary>
        public static void SetTouches(params Touch[] now) { current = now ?? new Touch[0]; }
        internal static void Reset() { System.Array.Clear(buttons, 0, buttons.Length); current = new Touch[0]; mousePosition = Vector3.zero; }
    }

    public struct Touch
    {
        public TouchPhase phase { get; set; }
    }
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    /// <summary>Holds the text being typed; done when the host (the person typing) says so.</summary>
    public class TouchScreenKeyboard
    {
        public string text { get; set; }
        public bool done { get; set; }
        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType) { return new TouchScreenKeyboard { text = text }; }
    }
    public enum TouchScreenKeyboardType { Default = 0 }
}
