// Engine stand-in: the object model (Object, GameObject, Component, Behaviour, MonoBehaviour) and the script attributes.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        static bool IsNull(Object o)
        {
            return (object)o == null || o.destroyed;
        }

        // A destroyed object compares equal to null, as in the engine.
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn)
                return an && bn;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            if (other == null)
                return destroyed;
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        // Takes effect at the end of the frame.
        public static void Destroy(Object obj)
        {
            if ((object)obj == null || obj.destroyed)
                return;
            PlayerLoop.pendingDestroy.Add(obj);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            if ((object)original == null || original.destroyed)
                throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject go)
                return (T)(Object)Cloner.Clone(go, position, rotation, null);
            if (original is Component c)
            {
                Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
                Cloner.Clone(c.gameObject, position, rotation, map);
                return (T)map[c];
            }
            // This stub clones only GameObjects and components. The engine can also instantiate
            // other Object kinds, such as ScriptableObject assets, and those throw here.
            throw new NotSupportedException("Instantiate supports GameObjects and components only.");
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            if (typeof(GameObject).IsAssignableFrom(typeof(T)))
            {
                foreach (GameObject g in Registry.objects)
                    if (!g.destroyed && g.activeInHierarchy)
                        found.Add((T)(Object)g);
            }
            else
            {
                foreach (Component c in Registry.components)
                    if (c is T t && !c.destroyed && c.gameObject.activeInHierarchy)
                        found.Add(t);
            }
            return found.ToArray();
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectOfType<T>(false);
        }

        public static T FindObjectOfType<T>(bool includeInactive) where T : Object
        {
            if (typeof(GameObject).IsAssignableFrom(typeof(T)))
            {
                foreach (GameObject g in Registry.objects)
                    if (!g.destroyed && (includeInactive || g.activeInHierarchy))
                        return (T)(Object)g;
                return null;
            }
            foreach (Component c in Registry.components)
                if (c is T t && !c.destroyed && (includeInactive || c.gameObject.activeInHierarchy))
                    return t;
            return null;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool active = true;
        Transform tr;

        /// <summary>
        /// This field accepts any string. The engine throws when the tag being set is not defined
        /// in the project's tag list.
        /// </summary>
        public string tag = "Untagged";

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            Registry.objects.Add(this);
            tr = new Transform();
            Attach(tr);
        }

        public Transform transform { get { return tr; } }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = tr; t != null; t = t.parentTransform)
                    if (!t.gameObject.active)
                        return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (active == value)
                return;
            active = value;
            if (value)
                PlayerLoop.Wake(this);
        }

        internal void Attach(Component c)
        {
            c.owner = this;
            components.Add(c);
            Registry.components.Add(c);
            if (c is MonoBehaviour mb)
            {
                mb.FindMessages();
                Registry.behaviours.Add(mb);
            }
        }

        internal Component Create(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            return c;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type t in new Type[] { req.m_Type0, req.m_Type1 })
                    if (t != null && GetComponent(t) == null)
                        AddComponent(t);
            }
            Component c = Create(type);
            if (c is MonoBehaviour mb && activeInHierarchy)
                PlayerLoop.CallAwake(mb);
            return c;
        }

        internal Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c))
                    return c;
            return null;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t)
                    return t;
            return default(T);
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject { get { return owner; } }

        public Transform transform { get { return owner == null ? null : owner.transform; } }

        public string tag
        {
            get { return owner.tag; }
            set { owner.tag = value; }
        }

        public override string name
        {
            get { return owner == null ? base.name : owner.name; }
            set
            {
                if (owner == null)
                    base.name = value;
                else
                    owner.name = value;
            }
        }

        public T GetComponent<T>()
        {
            return owner == null ? default(T) : owner.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// This is a plain field, so setting it calls no OnEnable or OnDisable. The engine's
        /// enabled property does call them on a MonoBehaviour.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
        internal MethodInfo awakeMethod, startMethod, updateMethod, lateUpdateMethod, onDestroyMethod;

        static readonly Dictionary<(Type, string), MethodInfo> methodCache = new Dictionary<(Type, string), MethodInfo>();

        // A message or invoked method is found by name, private too, up the class hierarchy.
        internal static MethodInfo FindMethod(Type type, string methodName)
        {
            lock (methodCache)
            {
                if (methodCache.TryGetValue((type, methodName), out MethodInfo found))
                    return found;
                MethodInfo m = null;
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
                    m = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methodCache[(type, methodName)] = m;
                return m;
            }
        }

        internal void FindMessages()
        {
            Type t = GetType();
            awakeMethod = FindMethod(t, "Awake");
            startMethod = FindMethod(t, "Start");
            updateMethod = FindMethod(t, "Update");
            lateUpdateMethod = FindMethod(t, "LateUpdate");
            onDestroyMethod = FindMethod(t, "OnDestroy");
        }

        public void Invoke(string methodName, float time)
        {
            PlayerLoop.AddTimer(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            PlayerLoop.AddTimer(this, methodName, time, repeatRate);
        }

        public void CancelInvoke()
        {
            PlayerLoop.timers.RemoveAll(t => t.target == this);
        }

        public void CancelInvoke(string methodName)
        {
            PlayerLoop.timers.RemoveAll(t => t.target == this && t.method == methodName);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public Type m_Type1;

        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }

        public RequireComponent(Type requiredComponent, Type requiredComponent2)
        {
            m_Type0 = requiredComponent;
            m_Type1 = requiredComponent2;
        }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class RuntimeInitializeOnLoadMethodAttribute : Attribute
    {
        public RuntimeInitializeOnLoadMethodAttribute()
        {
        }
    }
}
