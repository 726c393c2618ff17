// Stand-in for the Unity engine (UnityEngine), headless: Engine, the frame loop, messages, scenes and the control surface for the host and tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameSeconds = 1f / 30f;
        internal const int Seed = 20160801;

        internal static readonly string ResourcesPath = Path.Combine(AppContext.BaseDirectory, "Resources");
        public static List<GameObject> Roots { get; } = new List<GameObject>();
        public static bool QuitRequested { get; internal set; }
        public static List<string> OpenedUrls { get; } = new List<string>();
        public static List<string> Log { get; } = new List<string>();

        sealed class Invocation { public MonoBehaviour target; public string method; public double due; public float repeat; }

        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly List<(Object obj, double at)> timedDoom = new List<(Object, double)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        public static void Reset(string prefsPath = null)
        {
            foreach (GameObject root in Roots.ToArray()) MarkDestroyed(root);
            Roots.Clear();
            behaviours.Clear(); coroutines.Clear(); invokes.Clear(); doomed.Clear(); timedDoom.Clear();
            Time.now = Time.real = 0; Time.delta = 0f; // frameCount goes on, as in Unity
            Input.Clear();
            QuitRequested = false;
            OpenedUrls.Clear(); Log.Clear();
            // Random restarts from the same fixed seed at every Reset, so each run draws the same
            // sequence, whereas Unity's Random starts from a varying seed.
            Random.rng = new System.Random(Seed);
            Application.pendingLevel = null;
            Application.loadedLevelName = "";
            Resources.cache.Clear();
            PlayerPrefs.Open(prefsPath);
        }

        static void MarkDestroyed(GameObject go)
        {
            foreach (GameObject n in Subtree(go))
            {
                n.destroyed = true;
                foreach (Component c in n.components) c.destroyed = true;
            }
        }

        public static void PressKey(KeyCode key) { Input.pendingKeys.Enqueue(key); }
        public static void SetMouse(Vector3 position, bool down) { Input.pendingMouse.Enqueue((position, down)); }
        public static void SetTouches(params Touch[] touches) { Input.pendingTouches.Enqueue((Touch[])touches.Clone()); }

        // the phone app going to the background and back: OnApplicationPause(bool)
        public static void Pause(bool paused)
        {
            // Here OnApplicationPause is raised only when the host calls Pause, whereas Unity
            // sends it when the platform moves the app to the background and back.
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (Object.Alive(b) && b.awoken && b.gameObject.activeInHierarchy) Send(b, "OnApplicationPause", paused);
        }

        public static void Wait(float seconds)
        {
            double until = Time.real + seconds - 1e-7;
            while (Time.real < until) Frame();
        }

        public static void Step(int frames = 1) { for (int i = 0; i < frames; i++) Frame(); }

        static bool Ready(MonoBehaviour b) { return Object.Alive(b) && b.started && b.enabled && b.gameObject.activeInHierarchy; }

        static void Frame()
        {
            Time.frame++;
            // Every frame here lasts exactly FrameSeconds of both game time and real time, however
            // long it takes to run, whereas Unity measures its frames against the wall clock.
            Time.delta = FrameSeconds;
            Time.now += Time.delta;
            Time.real += FrameSeconds;
            Input.NextFrame();
            MonoBehaviour[] snap = behaviours.ToArray();
            foreach (MonoBehaviour b in snap)
            {
                if (!Object.Alive(b) || b.started || !b.enabled || !b.gameObject.activeInHierarchy) continue;
                b.started = true;
                if (Send(b, "Start") is IEnumerator routine) b.StartCoroutine(routine);
            }
            // FixedUpdate is sent exactly once per frame, just before Update, whereas Unity calls
            // it on its own fixed timestep, which can mean no call or several calls in one frame.
            foreach (MonoBehaviour b in snap) if (Ready(b)) Send(b, "FixedUpdate");
            foreach (MonoBehaviour b in snap) if (Ready(b)) Send(b, "Update");
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done) continue;
                if (!Object.Alive(c.owner) || !c.owner.gameObject.activeInHierarchy) c.done = true;
                else if (c.Ready()) c.Advance();
            }
            coroutines.RemoveAll(c => c.done);
            foreach (Invocation inv in invokes.ToArray())
            {
                if (!invokes.Contains(inv) || inv.due > Time.now + 1e-6) continue;
                if (inv.repeat < 0f) invokes.Remove(inv);
                else inv.due += Math.Max(inv.repeat, 1e-6);
                MethodInfo m = Object.Alive(inv.target) ? Find(inv.target.GetType(), inv.method, 0) : null;
                if (m is null) { invokes.Remove(inv); Debug.LogError("Trying to Invoke method: " + inv.target?.GetType().Name + "." + inv.method + " couldn't be called."); }
                else Call(inv.target, m, new object[0]);
            }
            foreach (var t in timedDoom.ToArray()) if (t.at <= Time.now + 1e-6) { timedDoom.Remove(t); DestroyLater(t.obj); }
            foreach (MonoBehaviour b in snap) if (Ready(b)) Send(b, "LateUpdate");
            while (doomed.Count > 0)
            {
                Object[] now = doomed.ToArray();
                doomed.Clear();
                foreach (Object o in now) DestroyNow(o);
            }
            behaviours.RemoveAll(b => b.destroyed);
            if (Application.pendingLevel is not null)
            {
                string level = Application.pendingLevel;
                Application.pendingLevel = null;
                try { LoadScene(level); }
                catch (Exception e) { Debug.LogError("Level '" + level + "' couldn't be loaded: " + e.Message); }
            }
        }

        public static void LoadScene(string name)
        {
            string file = Path.Combine(ResourcesPath, "Scenes", name + ".scene");
            // Scenes here are plain-text object descriptions read from Resources/Scenes beside the
            // program, not Unity scene assets, and the whole scene is built within this one call.
            List<Description> blocks = Description.Parse(File.ReadAllText(file));
            foreach (GameObject root in Roots.ToArray()) DestroyNow(root);
            Application.loadedLevelName = name;
            List<GameObject> made = new List<GameObject>();
            foreach (Description d in blocks)
            {
                GameObject go;
                if (d.Prefab is not null)
                {
                    if (!(Resources.Load(d.Prefab) is GameObject asset)) throw new FileNotFoundException("No prefab " + d.Prefab + " for scene " + name);
                    go = Cloner.CloneTree(asset, null);
                    if (d.Name is not null) go.name = d.Name;
                    if (d.Tag is not null) go.tag = d.Tag;
                }
                else go = Builder.Build(d, d.Name ?? "GameObject");
                made.Add(go);
            }
            foreach (GameObject go in made) { SetInScene(go, true); Roots.Add(go); }
            foreach (GameObject go in made) Activate(go);
        }

        internal static IEnumerable<GameObject> SceneObjects(bool activeOnly)
        {
            foreach (GameObject root in Roots.ToArray())
                foreach (GameObject go in Subtree(root, activeOnly)) yield return go;
        }

        internal static List<GameObject> Subtree(GameObject go, bool activeOnly = false)
        {
            List<GameObject> list = new List<GameObject>();
            AddTree(go, activeOnly, list);
            return list;
        }
        static void AddTree(GameObject go, bool activeOnly, List<GameObject> list)
        {
            if (go.destroyed || (activeOnly && !go.activeInHierarchy)) return;
            list.Add(go);
            foreach (Transform c in go.transform.children.ToArray()) AddTree(c.gameObject, activeOnly, list);
        }

        // ---- messages ----
        internal static MethodInfo Find(Type type, string name, int argc)
        {
            var key = (type, name, argc);
            if (methods.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t is not null && t != typeof(MonoBehaviour) && found is null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == argc) { found = m; break; }
            methods[key] = found;
            return found;
        }

        internal static object Send(MonoBehaviour b, string message, params object[] args)
        {
            MethodInfo m = Find(b.GetType(), message, args.Length);
            return m is null ? null : Call(b, m, args);
        }

        static object Call(MonoBehaviour b, MethodInfo m, object[] args)
        {
            // Besides the logging Unity also does for an exception thrown inside a message, the
            // stub writes the exception to standard error and returns null, and the frame goes on.
            try { return m.Invoke(b, args); }
            catch (TargetInvocationException e) { ReportException(e.InnerException ?? e); }
            catch (ArgumentException e) { ReportException(e); }
            return null;
        }

        internal static void ReportException(Exception e)
        {
            Debug.LogException(e);
            Console.Error.WriteLine("[engine] " + e);
        }

        // ---- lifecycle ----
        internal static void Register(MonoBehaviour b)
        {
            if (b.registered) return;
            b.registered = true;
            behaviours.Add(b);
        }

        internal static void SetInScene(GameObject go, bool inScene)
        {
            foreach (GameObject n in Subtree(go))
            {
                n.inScene = inScene;
                if (inScene) foreach (Component c in n.components) if (c is MonoBehaviour b) Register(b);
            }
        }

        internal static void Attached(Component c)
        {
            if (!(c is MonoBehaviour b) || !c.gameObject.inScene) return;
            Register(b);
            if (c.gameObject.activeInHierarchy) Wake(b);
        }

        static void Wake(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            if (Object.Alive(b) && b.enabled && b.gameObject.activeInHierarchy) Send(b, "OnEnable");
        }

        internal static void Activate(GameObject root)
        {
            foreach (GameObject n in Subtree(root))
                if (n.activeInHierarchy)
                    foreach (Component c in n.components.ToArray())
                        if (c is MonoBehaviour b && Object.Alive(b)) Wake(b);
        }

        internal static void ChangeActivation(GameObject go, Action change)
        {
            List<GameObject> nodes = Subtree(go);
            bool[] before = nodes.ConvertAll(n => n.activeInHierarchy).ToArray();
            change();
            for (int i = 0; i < nodes.Count; i++)
            {
                GameObject n = nodes[i];
                if (n.activeInHierarchy == before[i]) continue;
                foreach (Component c in n.components.ToArray())
                {
                    if (!(c is MonoBehaviour b) || !Object.Alive(b)) continue;
                    if (n.activeInHierarchy) Wake(b);
                    else
                    {
                        StopCoroutines(b);
                        if (b.awoken && b.enabled) Send(b, "OnDisable");
                    }
                }
            }
        }

        internal static void EnabledChanged(Behaviour behaviour)
        {
            if (!(behaviour is MonoBehaviour b) || !Object.Alive(b) || b.gameObject is null || !b.gameObject.activeInHierarchy) return;
            if (b.enabled) Wake(b);
            else if (b.awoken) Send(b, "OnDisable");
        }

        internal static void DestroyLater(Object o)
        {
            if (Object.Alive(o) && !doomed.Contains(o)) doomed.Add(o);
        }
        internal static void DestroyAfter(Object o, float t) { if (Object.Alive(o)) timedDoom.Add((o, Time.now + t)); }

        internal static void DestroyNow(Object o)
        {
            if (!Object.Alive(o)) return;
            if (o is GameObject go)
            {
                if (go.dying) return;
                go.dying = true;
                List<GameObject> nodes = Subtree(go);
                List<MonoBehaviour> woken = new List<MonoBehaviour>();
                foreach (GameObject n in nodes)
                    foreach (Component c in n.components)
                        if (c is MonoBehaviour b && b.awoken && !b.destroyed) woken.Add(b);
                foreach (MonoBehaviour b in woken) if (b.enabled && b.gameObject.activeInHierarchy) Send(b, "OnDisable");
                foreach (MonoBehaviour b in woken) Send(b, "OnDestroy");
                if (go.destroyed) return;
                Transform p = go.transform.parentT;
                if (p is not null) p.children.Remove(go.transform);
                else Roots.Remove(go);
                go.transform.parentT = null;
                foreach (GameObject n in nodes)
                {
                    n.destroyed = true;
                    foreach (Component c in n.components) { c.destroyed = true; if (c is MonoBehaviour b) Forget(b); }
                }
            }
            else if (o is Transform) Debug.LogError("Destroying the transform component is not permitted; destroy the GameObject instead.");
            else if (o is Component comp)
            {
                if (comp is MonoBehaviour b && b.awoken)
                {
                    if (b.enabled && b.gameObject.activeInHierarchy) Send(b, "OnDisable");
                    Send(b, "OnDestroy");
                }
                comp.gameObject.components.Remove(comp);
                comp.destroyed = true;
                if (comp is MonoBehaviour mb) Forget(mb);
            }
            else o.destroyed = true;
        }

        static void Forget(MonoBehaviour b)
        {
            StopCoroutines(b);
            invokes.RemoveAll(i => i.target == (object)b);
        }

        // ---- invokes and coroutines ----
        internal static void AddInvoke(MonoBehaviour b, string method, float time, float repeat)
        {
            if (Object.Alive(b)) invokes.Add(new Invocation { target = b, method = method, due = Time.now + Math.Max(time, 0f), repeat = repeat });
        }
        internal static bool IsInvoking(MonoBehaviour b, string method)
        {
            return invokes.Exists(i => i.target == (object)b && i.method == method);
        }
        internal static void CancelInvoke(MonoBehaviour b, string method)
        {
            invokes.RemoveAll(i => i.target == (object)b && i.method == method);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine(owner, routine);
            coroutines.Add(c);
            c.Advance();
            return c;
        }
        internal static void StopCoroutines(MonoBehaviour b)
        {
            foreach (Coroutine c in coroutines) if (c.owner == (object)b) c.done = true;
        }
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal bool done;
        Coroutine waiter;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object wait;
        double until;
        int frame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }

        internal bool Ready()
        {
            if (wait is Coroutine nested) return nested.done;
            if (Time.frame <= frame) return false;
            if (wait is WaitForSeconds) return Time.now >= until - 1e-6;
            if (wait is WWW www) { www.WaitDone(); return true; }
            return true;
        }

        internal void Advance()
        {
            while (!done)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Engine.ReportException(e); done = true; return; }
                if (!more)
                {
                    stack.Pop();
                    if (stack.Count > 0) continue;
                    done = true;
                    if (waiter is not null && !waiter.done && waiter.wait == this && Object.Alive(waiter.owner)) waiter.Advance();
                    return;
                }
                object y = top.Current;
                if (y is IEnumerator inner) { stack.Push(inner); continue; }
                wait = y;
                frame = Time.frame;
                if (y is Coroutine nested) nested.waiter = this;
                if (y is WaitForSeconds w) until = Time.now + w.seconds;
                return;
            }
        }
    }
}
