// Engine stand-in: the UI (Text, InputField, Slider, Image, Button), UI events, pointer events, and TextScreen, the plain text renderer of the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        // Instantiate's copy: listeners on objects inside the copied original move to the copies.
        internal abstract UnityEventBase CloneWith(Dictionary<object, object> map);

        internal static D Rebind<D>(D call, Dictionary<object, object> map) where D : Delegate
        {
            if (call.Target is Object o && map.TryGetValue(o, out object copy))
                return (D)Delegate.CreateDelegate(typeof(D), copy, call.Method);
            return call;
        }
    }

    public class UnityEvent : UnityEventBase
    {
        List<UnityAction> calls = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            calls.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in calls.ToArray())
                call();
        }

        internal override UnityEventBase CloneWith(Dictionary<object, object> map)
        {
            UnityEvent e = new UnityEvent();
            foreach (UnityAction call in calls)
                e.calls.Add(Rebind(call, map));
            return e;
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        List<UnityAction<T0>> calls = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            calls.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in calls.ToArray())
                call(arg0);
        }

        internal override UnityEventBase CloneWith(Dictionary<object, object> map)
        {
            UnityEvent<T0> e = new UnityEvent<T0>();
            foreach (UnityAction<T0> call in calls)
                e.calls.Add(Rebind(call, map));
            return e;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public enum InputButton
        {
            Left,
            Right,
            Middle
        }

        public InputButton button;
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    // A touch screen presses and lifts a finger on a control; the scene's touch buttons hand
    // those events on with an EventTrigger.
    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public enum EventTriggerType
    {
        PointerDown,
        PointerUp
    }

    public class EventTrigger : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        public class TriggerEvent : UnityEvent<PointerEventData>
        {
        }

        public class Entry
        {
            public EventTriggerType eventID;
            public TriggerEvent callback = new TriggerEvent();
        }

        public List<Entry> triggers = new List<Entry>();

        public void OnPointerDown(PointerEventData eventData)
        {
            Run(EventTriggerType.PointerDown, eventData);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            Run(EventTriggerType.PointerUp, eventData);
        }

        void Run(EventTriggerType type, PointerEventData eventData)
        {
            foreach (Entry entry in triggers)
                if (entry.eventID == type)
                    entry.callback.Invoke(eventData);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string current = "";

        // The plain renderer prints a visible text when it changes, as the screen would show it.
        public string text
        {
            get { return current; }
            set
            {
                if (value == current) return;
                current = value;
                if (!string.IsNullOrWhiteSpace(value) && gameObject != null && TextScreen.Visible(this))
                    Console.WriteLine(gameObject.name + ": " + value.Trim().Replace("\r\n", "\n").Replace("\n", "\n  "));
            }
        }
    }

    public class Image : Behaviour
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class Slider : Behaviour
    {
        float current;

        public float minValue = 0f;
        public float maxValue = 1f;

        public float value
        {
            get { return Mathf.Clamp(current, minValue, maxValue); }
            set { current = Mathf.Clamp(value, minValue, maxValue); }
        }
    }

    public class Button : Behaviour, IPointerClickHandler
    {
        public UnityEvent onClick = new UnityEvent();

        public void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left)
                onClick.Invoke();
        }
    }

    // The keyboard goes to the field that has the focus (ActivateInputField, or a click on it).
    public class InputField : Behaviour, IPointerClickHandler
    {
        string current = "";

        public int characterLimit;
        public UnityEvent<string> onValueChanged = new UnityEvent<string>();
        public UnityEvent<string> onEndEdit = new UnityEvent<string>();

        // Setting the text clips it to characterLimit and fires onValueChanged when it changes, as in the engine.
        public string text
        {
            get { return current; }
            set
            {
                string v = value ?? "";
                if (characterLimit > 0 && v.Length > characterLimit)
                    v = v.Substring(0, characterLimit);
                if (v == current)
                    return;
                current = v;
                onValueChanged.Invoke(v);
            }
        }

        public bool isFocused { get { return InputDevice.Focused == this; } }

        // The text when the edit began, which Escape puts back.
        internal string original = "";

        public void ActivateInputField()
        {
            if (InputDevice.Focused != this)
                original = current;
            InputDevice.focused = this;
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left)
                ActivateInputField();
        }
    }
}

namespace UnityEngine
{
    // The screen as text: one line per visible text, value or textured image, in creation order.
    public static class TextScreen
    {
        /// <summary>
        /// Active and enabled, and for the interface's own elements on the screen: the game hides
        /// some of them by moving them far off it.
        /// </summary>
        public static bool Visible(Component c)
        {
            if (!c.gameObject.activeInHierarchy || (c is Behaviour b && !b.enabled)) return false;
            if (!(c is UI.Text || c is UI.InputField || c is UI.Slider || c is UI.Image)) return true;
            Vector3 p = c.transform.position;
            return p.x > -Screen.width && p.x < 2 * Screen.width && p.y > -Screen.height && p.y < 2 * Screen.height;
        }

        public static string Render()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Component c in Registry.components)
            {
                if (c.destroyed || c.gameObject == null || !Visible(c))
                    continue;
                string shown = null;
                if (c is UI.Text t)
                    shown = t.text;
                else if (c is UI.InputField f)
                    shown = f.text;
                else if (c is TextMesh m)
                    shown = m.text;
                else if (c is TMPro.TextMeshPro p)
                    shown = p.text;
                else if (c is UI.Slider s)
                    shown = s.value.ToString(CultureInfo.InvariantCulture) + "/" + s.maxValue.ToString(CultureInfo.InvariantCulture);
                else if (c is UI.Image i && i.sprite != null && i.color.a > 0)
                    shown = "[" + (i.sprite.texture != null ? i.sprite.texture.name : i.sprite.name) + "]";
                if (string.IsNullOrWhiteSpace(shown))
                    continue;
                // Further lines of a text are indented under the first.
                shown = shown.Replace("\r\n", "\n").Replace("\n", "\n  ");
                sb.Append(c.gameObject.name).Append(": ").Append(shown).Append('\n');
            }
            return sb.ToString();
        }
    }
}
