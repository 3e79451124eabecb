// Engine stand-in: the frame loop (PlayerLoop), the object registry, Instantiate's copier, and Time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    // Every live object and component, in creation order.
    internal static class Registry
    {
        public static List<GameObject> objects = new List<GameObject>();
        public static List<Component> components = new List<Component>();
        public static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
    }

    internal class InvokeTimer
    {
        public MonoBehaviour target;
        public string method;
        public double due;
        public float repeat;
        public long order;
    }

    public static class PlayerLoop
    {
        internal static List<Object> pendingDestroy = new List<Object>();
        internal static List<InvokeTimer> timers = new List<InvokeTimer>();
        static long timerCount;

        // Runs one frame: pending Start, Update, LateUpdate, due Invoke timers, then pending Destroys.
        public static void Step(float deltaTime)
        {
            // deltaTime is taken just as Step is given it, with no cap like Unity's
            // Time.maximumDeltaTime.
            Time.deltaTime = deltaTime;
            Time.now += deltaTime;
            Time.time = (float)Time.now;
            InputDevice.BeginFrame();

            MonoBehaviour[] all = Registry.behaviours.ToArray();
            foreach (MonoBehaviour b in all)
            {
                if (b.awoken && !b.started && Runs(b))
                {
                    b.started = true;
                    Call(b, b.startMethod);
                }
            }
            // A frame here has no FixedUpdate pass between Start and Update, unlike Unity's loop,
            // which runs it at a fixed timestep.
            foreach (MonoBehaviour b in all)
                if (b.started && b.updateMethod != null && Runs(b))
                    Call(b, b.updateMethod);
            InputDevice.EndEdit();
            foreach (MonoBehaviour b in all)
                if (b.started && b.lateUpdateMethod != null && Runs(b))
                    Call(b, b.lateUpdateMethod);

            FireTimers();
            ApplyDestroys();
        }

        // Destroys every object (OnDestroy runs) and resets the engine's static state.
        public static void Shutdown()
        {
            for (int round = 0; round < 100 && (Registry.objects.Count > 0 || pendingDestroy.Count > 0); round++)
            {
                foreach (GameObject g in Registry.objects.ToArray())
                    if (g.transform.parentTransform == null)
                        DestroyNow(g);
                ApplyDestroys();
            }
            Registry.objects.Clear();
            Registry.components.Clear();
            Registry.behaviours.Clear();
            pendingDestroy.Clear();
            timers.Clear();
            Time.Reset();
            InputDevice.Reset();
            Camera.cachedMain = null;
            Cursor.visible = true;
            Cursor.lockState = CursorLockMode.None;
        }

        static bool Runs(MonoBehaviour b)
        {
            return !b.destroyed && b.enabled && b.owner != null && b.owner.activeInHierarchy;
        }

        // An exception in a script is logged and the frame goes on, as in the engine.
        internal static void Call(MonoBehaviour target, MethodInfo method)
        {
            if (method == null)
                return;
            try
            {
                method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
        }

        internal static void CallAwake(MonoBehaviour b)
        {
            if (b.awoken)
                return;
            b.awoken = true;
            Call(b, b.awakeMethod);
        }

        // Awakes the behaviours of an object and its children that are now active.
        internal static void Wake(GameObject go)
        {
            if (go.destroyed || !go.activeInHierarchy)
                return;
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed)
                    CallAwake(mb);
            foreach (Transform child in go.transform.children.ToArray())
                Wake(child.gameObject);
        }

        internal static void AddTimer(MonoBehaviour target, string method, float time, float repeat)
        {
            timers.Add(new InvokeTimer { target = target, method = method, due = Time.now + time, repeat = repeat, order = timerCount++ });
        }

        static void FireTimers()
        {
            for (int guard = 0; guard < 10000; guard++)
            {
                InvokeTimer next = null;
                foreach (InvokeTimer t in timers)
                    if (t.due <= Time.now + 1e-6 && (next == null || t.due < next.due || (t.due == next.due && t.order < next.order)))
                        next = t;
                if (next == null)
                    return;
                if (next.target.destroyed)
                {
                    timers.Remove(next);
                    continue;
                }
                if (next.repeat > 0)
                    next.due += next.repeat;
                else
                    timers.Remove(next);
                MethodInfo m = MonoBehaviour.FindMethod(next.target.GetType(), next.method);
                if (m == null)
                    Console.Error.WriteLine("Trying to Invoke method: " + next.target.GetType().Name + "." + next.method + " couldn't be called.");
                else
                    Call(next.target, m);
            }
        }

        static void ApplyDestroys()
        {
            for (int guard = 0; guard < 100 && pendingDestroy.Count > 0; guard++)
            {
                Object[] list = pendingDestroy.ToArray();
                pendingDestroy.Clear();
                foreach (Object o in list)
                    DestroyNow(o);
            }
        }

        static void DestroyNow(Object o)
        {
            if (o.destroyed)
                return;
            if (o is GameObject go)
            {
                foreach (Component c in go.components.ToArray())
                    if (!(c is Transform))
                        DestroyComponent(c);
                foreach (Transform child in go.transform.children.ToArray())
                    DestroyNow(child.gameObject);
                Transform tr = go.transform;
                if (tr.parentTransform != null)
                    tr.parentTransform.children.Remove(tr);
                tr.parentTransform = null;
                DestroyComponent(tr);
                go.destroyed = true;
                Registry.objects.Remove(go);
            }
            else if (o is Component c)
            {
                if (c is Transform)
                    return;
                DestroyComponent(c);
            }
            else
            {
                o.destroyed = true;
            }
        }

        static void DestroyComponent(Component c)
        {
            if (c.destroyed)
                return;
            if (c is MonoBehaviour mb && mb.awoken)
                Call(mb, mb.onDestroyMethod);
            c.destroyed = true;
            Registry.components.Remove(c);
            if (c is MonoBehaviour b)
            {
                Registry.behaviours.Remove(b);
                timers.RemoveAll(t => t.target == b);
            }
            if (c.owner != null && !(c is Transform))
                c.owner.components.Remove(c);
        }
    }

    // Instantiate's copy: the object with its children and components; fields that point inside the
    // original point at the copy's parts, other references are shared.
    internal static class Cloner
    {
        public static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation, Dictionary<object, object> map)
        {
            if (map == null)
                map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<(GameObject, GameObject)> created = new List<(GameObject, GameObject)>();
            GameObject copy = CopyTree(original, map, created);
            copy.name = original.name + "(Clone)";
            copy.transform.localPosition = position;
            copy.transform.localRotation = rotation;
            foreach (KeyValuePair<object, object> pair in new List<KeyValuePair<object, object>>(map))
                if (pair.Key is Component c && !(c is Transform))
                    CopyFields(c, (Component)pair.Value, map);
            foreach ((GameObject src, GameObject dst) in created)
                dst.active = src.active;
            // The root copy is made active even when the original is inactive, unlike Unity, where
            // Instantiate keeps the original's active state.
            copy.active = true;
            PlayerLoop.Wake(copy);
            return copy;
        }

        static GameObject CopyTree(GameObject original, Dictionary<object, object> map, List<(GameObject, GameObject)> created)
        {
            GameObject copy = new GameObject(original.name);
            copy.active = false;
            copy.tag = original.tag;
            created.Add((original, copy));
            map[original] = copy;
            map[original.transform] = copy.transform;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component c in original.components)
                if (!(c is Transform))
                    map[c] = copy.Create(c.GetType());
            foreach (Transform child in original.transform.children)
            {
                GameObject cc = CopyTree(child.gameObject, map, created);
                cc.transform.parentTransform = copy.transform;
                copy.transform.children.Add(cc.transform);
            }
            return copy;
        }

        // Copies the public fields, as the engine copies serialized fields (all the data of its own components).
        static void CopyFields(Component from, Component to, Dictionary<object, object> map)
        {
            for (Type t = from.GetType(); t != null && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
            {
                BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
                // Only public fields of a script's own classes are copied, so a private field
                // marked SerializeField keeps its default in the copy, unlike Unity, which copies
                // it.
                if (t.Assembly == typeof(Object).Assembly && t != typeof(MonoBehaviour))
                    flags |= BindingFlags.NonPublic;
                foreach (FieldInfo f in t.GetFields(flags))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType))
                        continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        internal static object Remap(object value, Dictionary<object, object> map)
        {
            if (value == null)
                return null;
            if (value is Object o)
                return map.TryGetValue(o, out object c) ? c : value;
            if (value is Array array)
            {
                Array copy = (Array)array.Clone();
                if (!array.GetType().GetElementType().IsValueType)
                    for (int i = 0; i < copy.Length; i++)
                        copy.SetValue(Remap(array.GetValue(i), map), i);
                return copy;
            }
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value)
                    copy.Add(Remap(item, map));
                return copy;
            }
            if (value is Events.UnityEventBase e)
                return e.CloneWith(map);
            // Any other reference, such as an instance of a Serializable class, is shared with the
            // copy here, whereas Unity gives the copy its own instance.
            return value;
        }
    }

    public static class Time
    {
        internal static double now;

        public static float deltaTime;
        public static float time;

        internal static void Reset()
        {
            now = 0;
            deltaTime = 0;
            time = 0;
        }
    }
}
