// Stand-in for the Unity engine (UnityEngine): the player loop and platform input, for hosts (the example and
// the tests). Not part of Unity's API.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Stand-in only: the engine's player loop and platform input, for hosts (the example and the tests).
    /// </summary>
    public static class Host
    {
        const float FrameTime = 1f / 60f;
        static double sTime, sFixedTime, sRealTime;

        /// <summary>
        /// The text of every GUI.Label / GUILayout.Label drawn by OnGUI in the last frame.
        /// </summary>
        public static List<string> Drawn { get; } = new List<string>();

        /// <summary>
        /// One frame of 1/60 s scaled by Time.timeScale: Start, fixed steps (FixedUpdate, physics), Update,
        /// coroutines and Invoke, LateUpdate, OnGUI, then end of frame (WaitForEndOfFrame, Destroy, input edges).
        /// </summary>
        public static void Frame()
        {
            Time.frameCount++;
            float dt = FrameTime * Time.timeScale;
            sTime += dt;
            sRealTime += FrameTime;
            Time.realtimeSinceStartup = (float)sRealTime;
            Time.time = (float)sTime;
            Time.deltaTime = dt;
            bool started;
            do
            {
                started = false;
                foreach (MonoBehaviour b in MonoBehaviour.all.ToArray())
                    if (!b.started && b.awoken && Runs(b))
                    {
                        b.started = started = true;
                        b.Send("Start");
                    }
            } while (started);
            while (sFixedTime + Time.fixedDeltaTime <= sTime + 1e-7)
            {
                sFixedTime += Time.fixedDeltaTime;
                Time.time = (float)sFixedTime;
                Time.deltaTime = Time.fixedDeltaTime;
                Call("FixedUpdate");
                Physics.Simulate(Time.fixedDeltaTime);
            }
            Time.time = (float)sTime;
            Time.deltaTime = dt;
            Call("Update");
            Coroutine.Resume(false);
            foreach (var invoke in MonoBehaviour.invokes.Where(i => i.frame < Time.frameCount && i.time <= Time.time).ToList())
                if (MonoBehaviour.invokes.Remove(invoke))
                    invoke.owner.Send(invoke.method);
            Call("LateUpdate");
            Drawn.Clear();
            foreach (MonoBehaviour b in MonoBehaviour.all.ToArray())
                if (b.started && Runs(b))
                {
                    GUI.color = Color.white;
                    GUI.skin = GUI.defaultSkin;
                    b.Send("OnGUI");
                }
            Coroutine.Resume(true);
            List<(Object obj, float time)> due;
            while ((due = Object.pendingDestroy.Where(d => d.time <= Time.time).ToList()).Count > 0)
                foreach (var d in due)
                {
                    Object.pendingDestroy.Remove(d);
                    if (!d.obj.destroyed)
                        d.obj.DestroyNow();
                }
            Input.EndFrame();
        }

        static bool Runs(MonoBehaviour b)
        {
            return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
        }

        static void Call(string message, object arg = null)
        {
            foreach (MonoBehaviour b in MonoBehaviour.all.ToArray())
                if (b.started && Runs(b))
                    b.Send(message, arg);
        }

        /// <summary>
        /// The app leaves the foreground (true) or comes back (false): OnApplicationPause(paused) to every running script.
        /// </summary>
        public static void ApplicationPause(bool paused)
        {
            Call("OnApplicationPause", paused);
        }

        /// <summary>
        /// Input.mousePosition = position; button 0 held or not (the Down/Up edges and the touch follow).
        /// </summary>
        public static void SetMouse(Vector3 position, bool held)
        {
            Input.mousePosition = position;
            Input.down |= held && !Input.held;
            Input.up |= !held && Input.held;
            Input.held = held;
        }

        /// <summary>
        /// Input.GetKeyDown(key) is true during the next frame only.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            Input.keys.Add(key);
        }

        public static void SetScreen(int width, int height)
        {
            Screen.width = width;
            Screen.height = height;
        }

        /// <summary>
        /// PlayerPrefs loads this file and writes it on every Set.
        /// </summary>
        public static void SetPrefsFile(string path)
        {
            PlayerPrefs.Load(path);
        }

        public static void SetSeed(int seed)
        {
            Random.rng = new System.Random(seed);
        }

        /// <summary>
        /// For tests: every object dropped without messages, Time back to 0 (timeScale 1), input and Drawn cleared.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject g in GameObject.live)
            {
                g.destroyed = true;
                g.components.ForEach(c => c.destroyed = true);
            }
            GameObject.live.Clear();
            MonoBehaviour.all.Clear();
            MonoBehaviour.invokes.Clear();
            Coroutine.running.Clear();
            Object.pendingDestroy.Clear();
            Physics.touching.Clear();
            sTime = sFixedTime = sRealTime = 0;
            Time.time = Time.deltaTime = Time.realtimeSinceStartup = 0f;
            Time.fixedDeltaTime = 0.02f;
            Time.timeScale = 1f;
            Time.frameCount = 0;
            Input.held = false;
            Input.mousePosition = Vector3.zero;
            Input.EndFrame();
            Drawn.Clear();
        }
    }
}
