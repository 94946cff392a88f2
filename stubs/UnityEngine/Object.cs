// Stand-in for the Unity engine (UnityEngine): Object, the base of every engine object (name, a destroyed
// object equal to null, Instantiate with Unity's field copying, Destroy at the end of the frame, FindObjectsOfType).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Base of engine objects. A destroyed object compares equal to null and converts to false.
    /// </summary>
    public class Object
    {
        string mName;
        internal bool destroyed;
        internal static List<(Object obj, float time)> pendingDestroy = new List<(Object, float)>();

        public virtual string name { get { return mName; } set { mName = value; } }

        static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
        public static bool operator ==(Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        /// <summary>
        /// Destroyed at the end of the frame (after t seconds of game time); OnDestroy runs then.
        /// </summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            if (!IsNull(obj))
                pendingDestroy.Add((obj, Time.time + t));
        }

        internal virtual void DestroyNow() { destroyed = true; }

        public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }

        /// <summary>
        /// Every live object of that type on an active game object.
        /// </summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            return GameObject.live.Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.Cast<Object>().Prepend(g)).Where(type.IsInstanceOfType).ToArray();
        }

        public static Object Instantiate(Object original) { return Clone(original, null, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, position, rotation); }

        /// <summary>
        /// Copies the game object (of a component: its game object) with its children and components: new
        /// component instances, serialized fields copied, references into the copied tree pointing at the copies.
        /// The root is named "name(Clone)", has no parent, and gets Awake/OnEnable when its activeSelf is true.
        /// </summary>
        static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            GameObject go = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CloneTree(go, map);
            foreach (var pair in map)
                if (pair.Key is Component c)
                    CopyFields(c, pair.Value, c.GetType(), map);
            copy.name = go.name + "(Clone)";
            copy.transform.localPosition = position ?? go.transform.position;
            copy.transform.localRotation = rotation ?? go.transform.rotation;
            copy.SetActive(go.activeSelf);
            return map[original];
        }

        static GameObject CloneTree(GameObject go, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(go.name) { tag = go.tag };
            copy.SetActive(false);
            map[go] = copy;
            map[go.transform] = copy.transform;
            foreach (Component c in go.components)
                if (!(c is Transform))
                    map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType(), true));
            foreach (Transform child in go.transform.children)
            {
                GameObject childCopy = CloneTree(child.gameObject, map);
                childCopy.transform.SetParent(copy.transform);
                childCopy.SetActive(child.gameObject.activeSelf);
            }
            return copy;
        }

        /// <summary>
        /// Engine types copy all their fields but [NonSerialized] ones; scripts copy public fields of
        /// serializable types, as Unity does.
        /// </summary>
        static void CopyFields(object from, object to, Type type, Dictionary<Object, Object> map)
        {
            for (Type t = type; t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly && (t.Assembly == typeof(Object).Assembly
                        || f.IsPublic && Serializable(f.FieldType)))
                        f.SetValue(to, CopyValue(f.GetValue(from), map));
        }

        static bool Serializable(Type t)
        {
            if (t.IsArray)
                return Serializable(t.GetElementType());
            if (t.IsGenericType)
                return t.GetGenericTypeDefinition() == typeof(List<>) && Serializable(t.GetGenericArguments()[0]);
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.Assembly == typeof(Object).Assembly
                || !typeof(Delegate).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false);
        }

        static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case null:
                    return null;
                case Object o:
                    return map.TryGetValue(o, out Object copy) ? copy : o;
                case string _:
                    return value;
                case Array a:
                    Array array = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++)
                        array.SetValue(CopyValue(a.GetValue(i), map), i);
                    return array;
                case IList list:
                    IList newList = (IList)Activator.CreateInstance(list.GetType());
                    foreach (object item in list)
                        newList.Add(CopyValue(item, map));
                    return newList;
            }
            if (value.GetType().IsValueType || value is Delegate)
                return value;
            object instance = Activator.CreateInstance(value.GetType(), true);
            CopyFields(value, instance, value.GetType(), map);
            return instance;
        }
    }
}
