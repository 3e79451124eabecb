// Engine stand-in: Input and KeyCode, fed by InputDevice, which reads the input lines (key, hold, release, type, hover, click, rclick, look, axis).
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    /// <summary>
    /// Numbered in order from zero here, so only the names match Unity's KeyCode, whose values
    /// differ (there A is 97 and Backspace is 8).
    /// </summary>
    public enum KeyCode
    {
        None,
        Backspace, Tab, Return, Escape, Space, Delete,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Slash, Backslash, Comma, Period, Minus, Equals, LeftBracket, RightBracket, Semicolon, Quote, BackQuote,
        UpArrow, DownArrow, RightArrow, LeftArrow,
        F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        LeftShift, RightShift, LeftControl, RightControl, LeftAlt, RightAlt,
        Mouse0, Mouse1, Mouse2
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key)
        {
            return InputDevice.current.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return InputDevice.down.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return InputDevice.up.Contains(key);
        }

        public static bool GetMouseButton(int button)
        {
            // Only buttons 0 to 2 have key codes here. A higher button gives an undefined value
            // that is never held, so it reads false, whereas Unity has mouse buttons up to 6.
            return GetKey(KeyCode.Mouse0 + button);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return GetKeyDown(KeyCode.Mouse0 + button);
        }

        public static bool GetMouseButtonUp(int button)
        {
            return GetKeyUp(KeyCode.Mouse0 + button);
        }

        // Horizontal and Vertical follow held A/D and W/S, as the engine's default axes do.
        public static float GetAxis(string axisName)
        {
            // Unity smooths Horizontal and Vertical toward their target, but here they jump
            // straight to -1, 0 or 1.
            if (InputDevice.axes.TryGetValue(axisName, out float v))
                return v;
            if (axisName == "Horizontal")
                return (GetKey(KeyCode.D) ? 1 : 0) - (GetKey(KeyCode.A) ? 1 : 0);
            if (axisName == "Vertical")
                return (GetKey(KeyCode.W) ? 1 : 0) - (GetKey(KeyCode.S) ? 1 : 0);
            // An axis name that is not set up gives 0 in this stub, whereas Unity throws an
            // ArgumentException.
            return 0;
        }
    }

    // The input device: takes the input lines; what is fed between two frames applies to the next frame.
    public static class InputDevice
    {
        internal static HashSet<KeyCode> current = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> up = new HashSet<KeyCode>();
        internal static Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static InputField focused;

        static HashSet<KeyCode> held = new HashSet<KeyCode>();
        static HashSet<KeyCode> taps = new HashSet<KeyCode>();
        static Dictionary<string, float> nextAxes = new Dictionary<string, float>();
        static List<Func<bool>> queued = new List<Func<bool>>();
        static GameObject hovered;

        public static bool Feed(string line)
        {
            if (line == null)
                return false;
            line = line.Trim();
            int space = line.IndexOf(' ');
            string command = space < 0 ? line : line.Substring(0, space);
            string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            switch (command)
            {
                case "key":
                case "hold":
                case "release":
                {
                    if (!Enum.TryParse(rest, false, out KeyCode key) || !Enum.IsDefined(key) || rest.Length == 0 || !char.IsLetter(rest[0]))
                        return false;
                    // A key still down from the last frame is let go for a frame first, so that a
                    // second press is a new press.
                    if (command == "key")
                        queued.Add(() => (held.Contains(key) || !current.Contains(key)) && Press(key));
                    else if (command == "hold")
                        Add(() => held.Add(key));
                    else
                        Add(() => held.Remove(key));
                    return true;
                }
                case "type":
                {
                    string text = space < 0 ? "" : line.Substring(space + 1);
                    int tries = 0;
                    queued.Add(() => Type(text, ++tries));
                    return true;
                }
                case "hover":
                case "click":
                case "rclick":
                {
                    if (rest.Length == 0)
                        return false;
                    if (command == "hover")
                        Add(() => Hover(rest));
                    else
                        Add(() => Click(rest, command == "click" ? PointerEventData.InputButton.Left : PointerEventData.InputButton.Right));
                    return true;
                }
                case "look":
                {
                    string[] parts = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length != 2
                        || !float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float pitch)
                        || !float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float yaw))
                        return false;
                    Add(() => Look(pitch, yaw));
                    return true;
                }
                case "axis":
                {
                    int last = rest.LastIndexOf(' ');
                    if (last <= 0 || !float.TryParse(rest.Substring(last + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out float value))
                        return false;
                    string name = rest.Substring(0, last).Trim();
                    Add(() => nextAxes[name] = value);
                    return true;
                }
                default:
                    return false;
            }
        }

        // A field whose edit Return or Escape ended; the event system tells it after the frame's Updates.
        static InputField endedEdit;

        internal static void EndEdit()
        {
            InputField field = endedEdit;
            endedEdit = null;
            if (field != null)
                field.onEndEdit.Invoke(field.text);
        }

        // Called by the loop at the start of a frame: applies what was fed since the last frame.
        internal static void BeginFrame()
        {
            HashSet<KeyCode> previous = current;
            List<Func<bool>> actions = queued;
            queued = new List<Func<bool>>();
            for (int i = 0; i < actions.Count; i++)
            {
                bool done = true;
                try
                {
                    done = actions[i]();
                }
                catch (Exception e)
                {
                    // An exception in a UI handler is logged, as in the engine.
                    Console.Error.WriteLine(e);
                }
                if (!done)
                {
                    // Waits, with what was fed after it, for the next frame.
                    queued.InsertRange(0, actions.GetRange(i, actions.Count - i));
                    break;
                }
            }
            current = new HashSet<KeyCode>(held);
            current.UnionWith(taps);
            taps.Clear();
            down = new HashSet<KeyCode>(current);
            down.ExceptWith(previous);
            up = new HashSet<KeyCode>(previous);
            up.ExceptWith(current);
            axes = nextAxes;
            nextAxes = new Dictionary<string, float>();
        }

        internal static void Reset()
        {
            current = new HashSet<KeyCode>();
            down = new HashSet<KeyCode>();
            up = new HashSet<KeyCode>();
            axes = new Dictionary<string, float>();
            nextAxes = new Dictionary<string, float>();
            held.Clear();
            taps.Clear();
            queued.Clear();
            hovered = null;
            focused = null;
            endedEdit = null;
        }

        internal static InputField Focused
        {
            get
            {
                if (focused == null || !focused.enabled || !focused.gameObject.activeInHierarchy)
                    return null;
                return focused;
            }
        }

        static bool Press(KeyCode key)
        {
            taps.Add(key);
            InputField field = Focused;
            focused = null;
            // Escape cancels the edit: the text goes back to what it was when the edit began.
            if (key == KeyCode.Escape && field != null)
                field.text = field.original;
            if ((key == KeyCode.Return || key == KeyCode.Escape) && field != null)
                endedEdit = field;
            else
                focused = field;
            return true;
        }

        static void Add(Action action)
        {
            queued.Add(() =>
            {
                action();
                return true;
            });
        }

        // Text typed while no field has the focus waits up to three frames for a field to take it
        // (a field activated by a script's Update takes the keyboard from the next frame on).
        static bool Type(string text, int tries)
        {
            InputField field = Focused;
            if (field == null)
            {
                if (tries < 3)
                    return false;
                Console.WriteLine("Input: no input field has the focus");
                return true;
            }
            string t = field.text + text;
            if (field.characterLimit > 0 && t.Length > field.characterLimit)
                t = t.Substring(0, field.characterLimit);
            field.text = t;
            return true;
        }

        static GameObject FindActive(string name)
        {
            foreach (GameObject g in Registry.objects)
                if (!g.destroyed && g.name == name && g.activeInHierarchy)
                    return g;
            Console.WriteLine("Input: no active object named " + name);
            return null;
        }

        static bool Receives(Component c)
        {
            return !c.destroyed && (!(c is Behaviour b) || b.enabled);
        }

        static GameObject Hover(string name)
        {
            GameObject target = FindActive(name);
            if (target == null || target == hovered)
                return target;
            if (hovered != null)
            {
                foreach (Component c in hovered.components.ToArray())
                    if (c is IPointerExitHandler h && Receives(c))
                        h.OnPointerExit(new PointerEventData());
            }
            hovered = target;
            foreach (Component c in target.components.ToArray())
                if (c is IPointerEnterHandler h && Receives(c))
                    h.OnPointerEnter(new PointerEventData());
            return target;
        }

        static void Click(string name, PointerEventData.InputButton button)
        {
            GameObject target = Hover(name);
            // The click goes to the nearest object, upwards from the target, that handles clicks.
            for (Transform t = target == null ? null : target.transform; t != null; t = t.parent)
            {
                bool handled = false;
                foreach (Component c in t.gameObject.components.ToArray())
                {
                    if (c is IPointerClickHandler h && Receives(c))
                    {
                        h.OnPointerClick(new PointerEventData { button = button });
                        handled = true;
                    }
                }
                if (handled)
                    return;
            }
        }

        // The host's mouse: the main camera's pitch and its parent's yaw.
        static void Look(float pitch, float yaw)
        {
            Camera cam = Camera.main;
            if (cam == null)
                return;
            cam.transform.localRotation = Quaternion.Euler(pitch, 0, 0);
            if (cam.transform.parent != null)
                cam.transform.parent.rotation = Quaternion.Euler(0, yaw, 0);
        }
    }
}
