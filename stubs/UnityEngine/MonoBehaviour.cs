// Stand-in for the Unity engine (UnityEngine): MonoBehaviour (messages called by name, coroutines, Invoke,
// print) and the coroutine yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Base of the scripts. The engine calls their messages (Awake, Start, Update, ...) by name, public or
    /// private; the most derived declaration of a name is the one called.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal static List<MonoBehaviour> all = new List<MonoBehaviour>();
        internal static List<(MonoBehaviour owner, string method, float time, int frame)> invokes = new List<(MonoBehaviour, string, float, int)>();
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        [NonSerialized] internal bool awoken, started;

        /// <summary>
        /// Enabling a behaviour of an active object calls OnEnable.
        /// </summary>
        public override bool enabled
        {
            get { return base.enabled; }
            set
            {
                bool was = base.enabled;
                base.enabled = value;
                if (value && !was && awoken && gameObject.activeInHierarchy)
                    Send("OnEnable");
            }
        }

        internal void Activated()
        {
            if (!awoken)
            {
                awoken = true;
                Send("Awake");
            }
            if (enabled && gameObject.activeInHierarchy)
                Send("OnEnable");
        }

        static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo m))
            {
                for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
                methods[(type, name)] = m;
            }
            return m;
        }

        /// <summary>
        /// Calls the message if the script has it; one returning IEnumerator starts as a coroutine. An
        /// exception is logged and the frame goes on, as in Unity.
        /// </summary>
        internal void Send(string message, object arg = null)
        {
            MethodInfo m = Method(GetType(), message);
            if (m == null)
                return;
            try
            {
                object result = m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { arg }, null);
                if (result is IEnumerator routine)
                    StartCoroutine(routine);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        /// <summary>
        /// Runs the routine to its first yield now; it resumes after the next frames' Update as it asks.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine { owner = this, routine = routine };
            Coroutine.running.Add(co);
            co.Step();
            return co;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)Method(GetType(), methodName).Invoke(this, null));
        }

        /// <summary>
        /// Calls the method of that name after time seconds of game time.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            invokes.Add((this, methodName, Time.time + time, Time.frameCount));
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        internal override void DestroyNow()
        {
            if (awoken)
                Send("OnDestroy");
            all.Remove(this);
            Coroutine.StopWhere(c => c.owner == this);
            invokes.RemoveAll(i => i.owner == this);
            base.DestroyNow();
        }
    }

    /// <summary>
    /// Resumes the coroutine once that much game (scaled) time has passed.
    /// </summary>
    public sealed class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// Resumes the coroutine at the end of the frame, after OnGUI.
    /// </summary>
    public sealed class WaitForEndOfFrame
    {
    }

    /// <summary>
    /// A running coroutine.
    /// </summary>
    public sealed class Coroutine
    {
        internal static List<Coroutine> running = new List<Coroutine>();
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done, endOfFrame;
        internal int frame;
        internal float resumeAt;

        internal Coroutine() { }

        internal void Step()
        {
            bool more;
            try
            {
                more = routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more)
            {
                done = true;
                return;
            }
            object y = routine.Current;
            frame = Time.frameCount;
            resumeAt = y is WaitForSeconds w ? Time.time + w.seconds : 0f;
            endOfFrame = y is WaitForEndOfFrame;
        }

        internal static void StopWhere(Predicate<Coroutine> match)
        {
            foreach (Coroutine c in running.FindAll(match))
                c.done = true;
            running.RemoveAll(match);
        }

        /// <summary>
        /// Resumes the coroutines that are due: after Update (yielded in an earlier frame), or at the end of the frame.
        /// </summary>
        internal static void Resume(bool atEndOfFrame)
        {
            foreach (Coroutine c in running.ToArray())
                if (!c.done && c.endOfFrame == atEndOfFrame && (atEndOfFrame || c.frame < Time.frameCount && Time.time >= c.resumeAt))
                    c.Step();
            running.RemoveAll(c => c.done);
        }
    }
}
