// Stand-in for the Unity engine (UnityEngine): GameObject (find by name or tag, activation, components,
// the legacy component shortcuts).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// A scene object: a Transform plus components. A new one is active.
    /// </summary>
    public sealed class GameObject : Object
    {
        internal static List<GameObject> live = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        bool mActive = true;

        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name)
        {
            this.name = name;
            live.Add(this);
            transform = (Transform)Attach(new Transform());
        }

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b)
                MonoBehaviour.all.Add(b);
            return c;
        }

        /// <summary>
        /// The first active object of that name (objects destroyed this frame are still found).
        /// </summary>
        public static GameObject Find(string name)
        {
            return live.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return live.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        }

        public bool activeSelf { get { return mActive; } }
        public bool activeInHierarchy { get { return mActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        /// <summary>
        /// Unity 4's old flag: reads activeInHierarchy, sets as SetActive.
        /// </summary>
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        /// <summary>
        /// Becoming active in the hierarchy runs Awake (once) and OnEnable on it and its children;
        /// becoming inactive stops their coroutines.
        /// </summary>
        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            mActive = value;
            ActivationChanged(was);
        }

        internal void ActivationChanged(bool was)
        {
            if (!was && activeInHierarchy)
                Activate();
            else if (was && !activeInHierarchy)
                Coroutine.StopWhere(c => !c.owner.gameObject.activeInHierarchy);
        }

        void Activate()
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour b && activeInHierarchy)
                    b.Activated();
            foreach (Transform child in transform.children.ToArray())
                if (child.gameObject.activeInHierarchy)
                    child.gameObject.Activate();
        }

        /// <summary>
        /// On an object active in the hierarchy the new behaviour gets Awake, then OnEnable.
        /// </summary>
        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent r in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.m_Type0) == null)
                    AddComponent(r.m_Type0);
            Component c = Attach((Component)Activator.CreateInstance(componentType, true));
            if (c is MonoBehaviour b && activeInHierarchy)
                b.Activated();
            return c;
        }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
        internal Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }

        /// <summary>
        /// The component whose class has that name.
        /// </summary>
        public Component GetComponent(string type) { return components.Find(c => c.GetType().Name == type); }

        /// <summary>
        /// Components of type T on this object and its children, depth first; inactive objects only when asked.
        /// </summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : Component
        {
            var list = new List<T>();
            Collect(list, includeInactive);
            return list.ToArray();
        }

        void Collect<T>(List<T> list, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy)
                return;
            list.AddRange(components.OfType<T>());
            foreach (Transform child in transform.children)
                child.gameObject.Collect(list, includeInactive);
        }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

        internal override void DestroyNow()
        {
            if (destroyed)
                return;
            foreach (Component c in components.ToArray())
                if (!(c is Transform))
                    c.DestroyNow();
            foreach (Transform child in transform.children.ToArray())
                child.gameObject.DestroyNow();
            transform.SetParent(null);
            live.Remove(this);
            transform.destroyed = destroyed = true;
        }
    }
}
