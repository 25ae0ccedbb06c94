// Stand-in for the Unity engine (UnityEngine): Host plays the part the engine plays itself. It keeps
// the scene, runs the frame loop (Start, Update, coroutines, LateUpdate, trigger contacts, OnGUI,
// removals, level loads), feeds input and records what OnGUI draws. No rendering, sound or physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class DrawnControl
    {
        public MonoBehaviour Owner;
        public string Kind, Text;
        public Rect Rect;
        public override string ToString() => $"{Owner?.GetType().Name} {Kind} {Rect} \"{Text}\"";
    }

    /// <summary>The build list: scene names in order, each with the code that fills that scene.</summary>
    public class SceneList : List<KeyValuePair<string, Action>>
    {
        public void Add(string name, Action build) => Add(new KeyValuePair<string, Action>(name, build));
        public int IndexOf(string name) => FindIndex(s => s.Key == name);
    }

    public static class Host
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> running = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly HashSet<KeyCode> pendingKeys = new HashSet<KeyCode>();
        static readonly Dictionary<FieldInfo, object> firstStatics = new Dictionary<FieldInfo, object>();
        static List<DrawnControl> drawing = new List<DrawnControl>();
        static MonoBehaviour guiOwner;
        static double clock;
        static long frame;
        static int pendingLoad = -1;
        static bool press, releaseAfterPress, release;
        static Vector3 pressAt;

        public static SceneList Scenes = new SceneList();
        public static List<DrawnControl> Drawn { get; private set; } = new List<DrawnControl>();
        public static readonly List<string> OpenedUrls = new List<string>();
        /// <summary>Exceptions thrown by scripts; the engine logs them and goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        /// <summary>An empty world: no objects or prefabs, time 0, no input, a 1920x1080 landscape
        /// screen, no level, empty PlayerPrefs, and the game's static fields back to their first values.</summary>
        public static void Reset()
        {
            foreach (var g in objects) g.destroyed = true;
            objects.Clear(); running.Clear(); doomed.Clear(); touching.Clear(); pendingKeys.Clear();
            Drawn = new List<DrawnControl>(); OpenedUrls.Clear(); Errors.Clear(); Scenes = new SceneList();
            clock = 0; frame = 0; pendingLoad = -1; press = releaseAfterPress = release = false;
            Time.timeScale = 1; Time.time = 0; Time.deltaTime = 0; Time.frameCount = 0;
            Input.down.Clear(); Input.up.Clear(); Input.axes.Clear();
            Input.mouseHeld = Input.mouseDown = Input.mouseUp = false;
            Input.mousePosition = Vector3.zero; Input.acceleration = Vector3.zero; Input.touches = new Touch[0];
            SetScreen(1920, 1080, ScreenOrientation.LandscapeLeft);
            Screen.sleepTimeout = -2;
            Application.loadedLevel = -1; Application.loadedLevelName = "";
            PlayerPrefs.DeleteAll();
            AudioListener.volume = 1;
            Physics.gravity = new Vector3(0, -9.81f, 0);
            GUI.depth = 0; GUI.skin = null; GUI.matrix = Matrix4x4.identity;
            ResetStatics();
        }

        static void ResetStatics()
        {
            var game = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == "Assembly-CSharp");
            if (game == null) return;
            if (firstStatics.Count == 0)
                foreach (Type t in game.GetTypes())
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!f.IsLiteral && !f.IsInitOnly && !t.ContainsGenericParameters) firstStatics[f] = f.GetValue(null);
            foreach (var kv in firstStatics) kv.Key.SetValue(null, kv.Value);
        }

        public static void SetScreen(int width, int height, ScreenOrientation orientation)
        {
            Screen.width = width; Screen.height = height; Screen.orientation = orientation;
        }

        /// <summary>A GameObject kept out of the scene, as an asset: Instantiate copies it in.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, true);

        internal static void Register(GameObject g) => objects.Add(g);
        internal static void SetAsset(GameObject g, bool asset)
        {
            g.asset = asset;
            foreach (Transform c in g.transform.children) SetAsset(c.gameObject, asset);
        }

        public static IEnumerable<GameObject> SceneObjects() => objects.Where(g => !g.asset && !g.destroyed).ToArray();
        internal static IEnumerable<Collider> Colliders() =>
            SceneObjects().SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled);
        static IEnumerable<MonoBehaviour> Behaviours() =>
            SceneObjects().SelectMany(g => g.GetComponents<MonoBehaviour>()).ToArray();

        internal static GameObject Find(string path)
        {
            string[] parts = path.Trim('/').Split('/');
            foreach (GameObject g in SceneObjects())
            {
                if (g.name != parts[0] || (parts.Length > 1 && g.transform.parent != null)) continue;
                Transform t = g.transform;
                for (int i = 1; i < parts.Length && t != null; i++) t = t.Find(parts[i]);
                if (t != null) return t.gameObject;
            }
            return null;
        }

        // Instantiate: copies the whole hierarchy and every component; references to objects
        // inside the copy point at the copies.
        internal static Object Copy(Object original)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = Clone(source, null, map);
            copy.name = source.name + "(Clone)";
            foreach (var kv in map)
                if (kv.Value is MonoBehaviour) Remap(kv.Value, map);
            return map[original];
        }

        static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var g = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            map[source] = g;
            Transform st = source.transform, gt = g.transform;
            gt.localPosition = st.localPosition; gt.localRotation = st.localRotation; gt.localScale = st.localScale;
            map[st] = gt;
            if (parent != null) { gt._parent = parent; parent.children.Add(gt); }
            foreach (Component c in source.components.Skip(1).Where(c => !c.destroyed))
            {
                Component cc = c.Copy();
                cc.gameObject = g;
                g.components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in st.children.ToArray()) Clone(child.gameObject, gt, map);
            return g;
        }

        /// <summary>
        /// Only Object fields and Object[] arrays are remapped, so references held in lists still
        /// point at the original objects. Unity remaps serialized lists as well.
        /// </summary>
        static void Remap(Object copy, Dictionary<Object, Object> map)
        {
            for (Type t = copy.GetType(); t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(copy);
                    if (v is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(copy, mapped);
                    else if (v is Object[] arr && arr.Any(e => e != null && map.ContainsKey(e)))
                    {
                        var a = (Object[])arr.Clone();
                        for (int i = 0; i < a.Length; i++) if (a[i] != null && map.TryGetValue(a[i], out Object m)) a[i] = m;
                        f.SetValue(copy, a);
                    }
                }
        }

        internal static void ScheduleDestroy(Object obj, float t) => doomed.Add(new KeyValuePair<Object, double>(obj, clock + t));

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject g)
            {
                foreach (Transform c in g.transform.children.ToArray()) DestroyNow(c.gameObject);
                g.transform._parent?.children.Remove(g.transform);
                foreach (Component c in g.components) c.destroyed = true;
                g.destroyed = true;
                objects.Remove(g);
            }
            else if (obj is Component c && !(obj is Transform))
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
        }

        internal static void RequestLoad(int index)
        {
            if (index < 0 || index >= Scenes.Count) throw new ArgumentException("Level is not in the build list: " + index);
            pendingLoad = index;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { routine = routine, owner = owner };
            running.Add(c);
            Advance(c);
            return c;
        }

        static void Advance(Coroutine c)
        {
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { Report(e); more = false; }
            if (!more) { c.done = true; running.Remove(c); return; }
            object y = c.routine.Current;
            c.wakeFrame = frame + 1;
            c.wakeTime = 0;
            c.waitFor = null;
            if (y is WaitForSeconds w) c.wakeTime = clock + w.seconds - 1e-6;
            else if (y is Coroutine inner) c.waitFor = inner;
            else if (y is IEnumerator nested) c.waitFor = StartCoroutine(c.owner, nested);
        }

        static void Report(Exception e)
        {
            if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
            Errors.Add(e);
            Console.WriteLine("Exception: " + e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        /// <summary>
        /// The style argument is ignored and nothing is drawn. Each control is recorded with its
        /// rect scaled by GUI.matrix.
        /// </summary>
        internal static bool Control(string kind, Rect r, string text)
        {
            Matrix4x4 m = GUI.matrix;
            var s = new Rect(m.translation.x + r.x * m.scale.x, m.translation.y + r.y * m.scale.y, r.width * m.scale.x, r.height * m.scale.y);
            drawing.Add(new DrawnControl { Owner = guiOwner, Kind = kind, Rect = s, Text = text });
            var mouse = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
            // Returns true when the mouse is released inside the rect, wherever the press began.
            // Unity's Button needs both the press and the release on the control.
            if (kind == "Button") return Input.mouseUp && s.Contains(mouse);
            if (kind == "RepeatButton") return Input.mouseHeld && s.Contains(mouse);
            return false;
        }

        // Input, taking effect from the next frame.
        public static void Key(KeyCode key) => pendingKeys.Add(key);
        public static void Click(Vector2 screenPoint) { Hold(screenPoint); releaseAfterPress = true; }
        /// <summary>Clicks the centre of the control that behaviour drew last (buttons first).</summary>
        public static void Click(MonoBehaviour owner) => Click(ScreenPoint(owner));
        public static void Hold(Vector2 screenPoint) { press = true; pressAt = screenPoint; }
        public static void Hold(MonoBehaviour owner) => Hold(ScreenPoint(owner));
        public static void Release() => release = true;
        static Vector2 ScreenPoint(MonoBehaviour owner)
        {
            var mine = Drawn.Where(d => d.Owner == owner).ToList();
            DrawnControl c = mine.LastOrDefault(d => d.Kind.EndsWith("Button")) ?? mine.LastOrDefault()
                ?? throw new InvalidOperationException(owner.GetType().Name + " drew nothing last frame");
            return new Vector2(c.Rect.center.x, Screen.height - c.Rect.center.y);
        }

        public static void Run(float seconds) => Step((int)Math.Round(seconds * 60));
        public static void Step(int frames = 1) { for (int i = 0; i < frames; i++) Frame(); }

        /// <summary>
        /// Every frame lasts exactly 1/60 s times timeScale, whatever the real time. OnGUI is
        /// called once per frame, whereas Unity calls it at least twice, for layout and repaint.
        /// Trigger messages come after LateUpdate instead of in a physics step before Update.
        /// </summary>
        static void Frame()
        {
            frame++;
            Time.frameCount++;
            Time.deltaTime = 1f / 60 * Time.timeScale;
            clock += Time.deltaTime;
            Time.time = (float)clock;

            Input.up.Clear(); Input.up.UnionWith(Input.down);
            Input.down.Clear(); Input.down.UnionWith(pendingKeys); pendingKeys.Clear();
            Input.mouseDown = Input.mouseUp = false;
            if (release) { Input.mouseHeld = false; Input.mouseUp = true; release = false; }
            if (press)
            {
                Input.mouseHeld = Input.mouseDown = true; Input.mousePosition = pressAt;
                press = false; release = releaseAfterPress; releaseAfterPress = false;
            }

            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && b.enabled && !b.destroyed) { b.started = true; Send(b, "Start"); }
            if (Input.mouseDown)
                foreach (GameObject g in SceneObjects())
                    if (g.guiTexture && g.guiTexture.HitTest(Input.mousePosition))
                        foreach (var b in g.GetComponents<MonoBehaviour>()) Send(b, "OnMouseDown");
            foreach (MonoBehaviour b in Behaviours()) if (b.started && b.enabled && !b.destroyed) Send(b, "Update");
            foreach (Coroutine c in running.ToArray())
            {
                if (c.done) continue;
                if (c.owner.destroyed) { c.done = true; running.Remove(c); continue; }
                if (frame >= c.wakeFrame && clock >= c.wakeTime && (c.waitFor == null || c.waitFor.done)) Advance(c);
            }
            foreach (MonoBehaviour b in Behaviours()) if (b.started && b.enabled && !b.destroyed) Send(b, "LateUpdate");
            Contacts();
            drawing = new List<DrawnControl>();
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && b.enabled && !b.destroyed)
                {
                    guiOwner = b; GUI.matrix = Matrix4x4.identity;
                    Send(b, "OnGUI");
                }
            guiOwner = null;
            Drawn = drawing;

            foreach (var d in doomed.Where(d => d.Value <= clock + 1e-6).ToArray()) { doomed.Remove(d); DestroyNow(d.Key); }
            if (pendingLoad >= 0)
            {
                int index = pendingLoad;
                pendingLoad = -1;
                foreach (GameObject g in SceneObjects())
                    if (g.transform.parent == null && !g.keep) DestroyNow(g);
                Application.loadedLevel = index;
                Application.loadedLevelName = Scenes[index].Key;
                Scenes[index].Value?.Invoke();
            }
        }

        static void Send(MonoBehaviour b, string message, Collider other = null)
        {
            if (b.destroyed) return;
            try { b.Call(message, other, other != null); }
            catch (Exception e) { Report(e); }
        }

        /// <summary>
        /// Only OnTriggerEnter and OnTriggerStay are sent here. OnTriggerExit and collision
        /// messages between non-trigger colliders never are, unlike in Unity.
        /// </summary>
        static void Contacts()
        {
            Collider[] all = Colliders().ToArray();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Length; i++)
                for (int j = i + 1; j < all.Length; j++)
                {
                    Collider a = all[i], b = all[j];
                    if (!(a.isTrigger || b.isTrigger) || !a.Overlaps(b)) continue;
                    Rigidbody ra = a.body, rb = b.body;
                    if ((ra == null && rb == null) || ReferenceEquals(ra, rb)) continue;
                    now.Add((a, b));
                }
            foreach (var (a, b) in now)
            {
                string message = touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
                Deliver(a.gameObject, message, b);
                Deliver(b.gameObject, message, a);
            }
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Deliver(GameObject g, string message, Collider other)
        {
            if (g.destroyed) return;
            foreach (MonoBehaviour b in g.GetComponents<MonoBehaviour>()) Send(b, message, other);
        }
    }
}
