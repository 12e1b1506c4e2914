// Stand-in for the Unity engine (UnityEngine): the player loop and the world it runs — object
// lifetimes, the messages (Awake, OnEnable, Start, Update, FixedUpdate, mouse, trigger, OnDisable,
// OnDestroy), coroutines, end-of-frame destroys and scene loads — and EngineHost, the one
// host-facing class, through which host/ and tests/ play the Unity editor's and player's part
// (scenes, prefabs, layers, input, frames). Written from the callers, not from Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class EngineHost
    {
        // Resources.Load<TextAsset>(name) reads ResourcesFolder/name.(json|txt|bytes).
        public static string ResourcesFolder = Path.Combine(AppContext.BaseDirectory, "Resources");

        // A fresh play session: every object (scene, DontDestroyOnLoad, prefabs) is dropped without
        // messages; scene builders, resources, layers, input, Time, quit flag, pointer cleared.
        public static void Reset() => World.Reset();

        public static void RegisterScene(string name, Action build) => World.s_Scenes[name] = build;

        // LayerMask.NameToLayer reads this table.
        public static void SetLayer(int index, string name) => World.s_Layers[index] = name;

        // Resources.LoadAll<T>(path): the assets added under exactly that path, in order.
        public static void AddResource(string path, Object asset)
        {
            string key = Resources.Key(path);
            if (!Resources.s_Assets.ContainsKey(key)) Resources.s_Assets[key] = new List<Object>();
            Resources.s_Assets[key].Add(asset);
        }

        // An asset root (a prefab): it and everything parented under it are in no scene, get no
        // messages, are never found, survive scene loads. Instantiate clones it into the scene.
        public static GameObject CreatePrefab(string name)
        {
            GameObject go = new GameObject(name);
            go.m_IsAssetRoot = true;
            World.s_Pending.Remove(go);
            return go;
        }

        // Loads the scene now (what the end-of-frame load does); used for the first scene.
        public static void LoadScene(string name)
        {
            if (!World.s_Scenes.ContainsKey(name)) throw new ArgumentException("No scene registered as '" + name + "'.");
            World.LoadNow(name);
        }

        // One frame of 0.02 s, with one fixed step.
        public static void Frame() => World.Frame();

        // Set by Application.Quit.
        public static bool QuitRequested => World.QuitRequested;

        // The object under the mouse pointer (null: none). Setting it also sets Input.mousePosition:
        // the transform position of a UI object, the world position mapped to the screen otherwise.
        public static GameObject Pointer
        {
            get => World.s_Pointer;
            set
            {
                World.s_Pointer = value;
                if (value == null) return;
                Vector3 p = value.transform.position;
                Input.s_MousePosition = value.transform is RectTransform ? p : World.WorldToScreen(p);
            }
        }

        // The held state; a change counts as pressed / released during the next Frame.
        public static void SetMouseButton(int button, bool down) => Input.SetButton(button, down);

        // Input.GetKeyDown(key) is true during the next Frame only.
        public static void PressKey(KeyCode key) => Input.s_KeysDown.Add(key);

        // The root objects of the loaded scene plus the DontDestroyOnLoad ones, in creation order.
        public static List<GameObject> RootObjects() => World.s_Objects.FindAll(go => !go.m_Destroyed && go.m_Transform.m_Parent == null && !go.m_IsAssetRoot);

        // The animator controller asset: parameters (name, type, default) and state machine behaviours.
        public static void SetAnimatorController(Animator animator, AnimatorControllerParameter[] parameters, params StateMachineBehaviour[] behaviours)
        {
            animator.SetController(parameters, behaviours);
            if (animator.m_EnabledCalled) animator.EnterState();
        }

        // The animator enters a state: each of its behaviours gets OnStateEnter.
        public static void EnterState(Animator animator) => animator.EnterState();
    }

    // The messages a MonoBehaviour type declares, looked up once per type.
    internal sealed class MessageTable
    {
        private static readonly Dictionary<Type, MessageTable> s_Tables = new Dictionary<Type, MessageTable>();

        public MethodInfo Awake, OnEnable, Start, Update, FixedUpdate, OnDisable, OnDestroy;
        public MethodInfo OnMouseEnter, OnMouseOver, OnMouseExit, OnMouseDown, OnMouseUp, OnTriggerEnter;

        public static MessageTable Get(Type t)
        {
            MessageTable m;
            if (s_Tables.TryGetValue(t, out m)) return m;
            return s_Tables[t] = new MessageTable
            {
                Awake = Find(t, "Awake", 0), OnEnable = Find(t, "OnEnable", 0), Start = Find(t, "Start", 0),
                Update = Find(t, "Update", 0), FixedUpdate = Find(t, "FixedUpdate", 0),
                OnDisable = Find(t, "OnDisable", 0), OnDestroy = Find(t, "OnDestroy", 0),
                OnMouseEnter = Find(t, "OnMouseEnter", 0), OnMouseOver = Find(t, "OnMouseOver", 0), OnMouseExit = Find(t, "OnMouseExit", 0),
                OnMouseDown = Find(t, "OnMouseDown", 0), OnMouseUp = Find(t, "OnMouseUp", 0), OnTriggerEnter = Find(t, "OnTriggerEnter", 1)
            };
        }

        // On the most derived type declaring a method of that name, at any access level. With
        // argCount -1: 0 or 1 parameters, the one with a parameter preferred when withValue.
        public static MethodInfo Find(Type type, string name, int argCount, bool withValue = false)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo none = null, one = null;
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    int count = m.Name == name && !m.IsGenericMethodDefinition ? m.GetParameters().Length : -1;
                    if (count == 0) none = m;
                    if (count == 1) one = m;
                }
                MethodInfo found = argCount == 0 ? none : argCount == 1 ? one : withValue ? one ?? none : none ?? one;
                if (found != null) return found;
            }
            return null;
        }
    }

    internal static class World
    {
        internal static readonly List<GameObject> s_Objects = new List<GameObject>();
        internal static readonly HashSet<GameObject> s_Pending = new HashSet<GameObject>();
        internal static readonly Dictionary<string, Action> s_Scenes = new Dictionary<string, Action>();
        internal static readonly Dictionary<int, string> s_Layers = new Dictionary<int, string>();
        internal static string ActiveScene;
        internal static bool QuitRequested;
        internal static GameObject s_Pointer;

        private static long s_Order;
        private static int s_Version;
        private static int s_GatheredVersion = -1;
        private static List<Collider> s_Colliders;
        private static List<Rigidbody> s_Bodies;
        private static List<MonoBehaviour> s_Behaviours;
        private static bool s_InFrame;
        private static bool s_Building;
        private static GameObject s_Hover;
        private static GameObject s_MouseDownTarget;
        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly List<Object> s_Destroys = new List<Object>();
        private static readonly List<KeyValuePair<string, AsyncOperation>> s_Loads = new List<KeyValuePair<string, AsyncOperation>>();

        static World() => Reset();

        // While a scene builder runs, or before any scene is loaded (outside a frame), new objects
        // and components wait for their messages: until the builder returns / the next frame.
        private static bool Deferring => s_Building || (ActiveScene == null && !s_InFrame);

        internal static void Reset()
        {
            s_Objects.ForEach(MarkDestroyed);
            s_Coroutines.ForEach(co => co.m_Done = true);
            s_Objects.Clear();
            s_Pending.Clear();
            s_Scenes.Clear();
            s_Layers.Clear();
            string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
            for (int i = 0; i < builtIn.Length; i++)
            {
                if (builtIn[i].Length > 0) s_Layers[i] = builtIn[i];
            }
            Resources.s_Assets.Clear();
            Input.Reset();
            Time.s_Time = 0f;
            Time.s_FrameCount = 0;
            QuitRequested = false;
            ActiveScene = null;
            s_Pointer = s_Hover = s_MouseDownTarget = null;
            s_Coroutines.Clear();
            s_Destroys.Clear();
            s_Loads.Clear();
            s_InFrame = s_Building = false;
            Physics.Reset();
            EventSystem.Reset();
            s_Version++;
        }

        private static void MarkDestroyed(GameObject go)
        {
            go.m_Destroyed = true;
            go.m_Components.ForEach(c => c.m_Destroyed = true);
            s_Pending.Remove(go);
        }

        // ---- Objects and their lifecycle ----

        internal static void Register(GameObject go)
        {
            go.m_Order = ++s_Order;
            s_Objects.Add(go);
            s_Version++;
            if (Deferring) s_Pending.Add(go);
            else go.m_Live = true;
        }

        internal static bool InScene(GameObject go) => !go.m_Transform.root.m_GameObject.m_IsAssetRoot;

        // Something that decides which messages are due changed on this object (or under it).
        private static void Touch(GameObject go, bool recursive)
        {
            s_Version++;
            if (go.m_Destroyed) return;
            if (Deferring || !go.m_Live) AddPending(go, recursive);
            else Reconcile(go, recursive);
        }

        private static void AddPending(GameObject go, bool recursive)
        {
            s_Pending.Add(go);
            if (!recursive) return;
            foreach (Transform child in go.m_Transform.m_Children)
            {
                AddPending(child.m_GameObject, true);
            }
        }

        private static void Reconcile(GameObject go, bool recursive)
        {
            if (go.m_Destroyed || !go.m_Live || !InScene(go)) return;
            ReconcileOne(go);
            if (!recursive || go.m_Destroyed) return;
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                Reconcile(child.m_GameObject, true);
            }
        }

        // Awake once the object is active; OnEnable / OnDisable as active and enabled change;
        // a deactivated object's coroutines stop.
        private static void ReconcileOne(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                Behaviour b = c as Behaviour;
                if (b == null || b.m_Destroyed || go.m_Destroyed || go.m_Destroying) continue;
                if (!b.m_Awoken && go.activeInHierarchy)
                {
                    b.m_Awoken = true;
                    b.InternalAwake();
                    if (b.m_Destroyed || go.m_Destroyed) continue;
                }
                bool should = b.m_Awoken && go.activeInHierarchy && b.enabled;
                if (should != b.m_EnabledCalled)
                {
                    b.m_EnabledCalled = should;
                    if (should) b.InternalEnable();
                    else b.InternalDisable();
                }
                if (!go.activeInHierarchy) StopCoroutines(co => co.m_Owner == b);
            }
        }

        // The waiting objects, in creation order, get their messages.
        private static void Flush()
        {
            for (int pass = 0; pass < 100 && s_Pending.Count > 0 && !s_Building; pass++)
            {
                List<GameObject> list = new List<GameObject>(s_Pending);
                s_Pending.Clear();
                list.Sort((a, b) => a.m_Order.CompareTo(b.m_Order));
                list.RemoveAll(go => go.m_Destroyed || !InScene(go));
                list.ForEach(go => go.m_Live = true);
                s_Version++;
                foreach (GameObject go in list)
                {
                    if (!go.m_Destroyed) ReconcileOne(go);
                }
            }
        }

        internal static void Instantiated(GameObject root) => Touch(root, true);

        // A clone that failed: gone without messages.
        internal static void Drop(GameObject root)
        {
            Collect(root).ForEach(MarkDestroyed);
            s_Objects.RemoveAll(o => o.m_Destroyed);
        }

        internal static void SetActive(GameObject go, bool value)
        {
            go.Check();
            if (go.m_ActiveSelf == value) return;
            go.m_ActiveSelf = value;
            Touch(go, true);
        }

        internal static void HierarchyChanged(GameObject go) => Touch(go, true);

        internal static Component AddComponent(GameObject go, Type type)
        {
            go.Check();
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
            {
                Debug.LogError("AddComponent: '" + type + "' is not a component type that can be added.");
                return null;
            }
            bool ui = typeof(Graphic).IsAssignableFrom(type) || typeof(Selectable).IsAssignableFrom(type) || type == typeof(Canvas) || type == typeof(RectTransform);
            if (ui && !(go.m_Transform is RectTransform)) MakeRect(go);
            if (typeof(Transform).IsAssignableFrom(type)) return go.m_Transform;
            Component c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = go;
            go.m_Components.Add(c);
            Touch(go, false);
            return c;
        }

        // A UI object: its Transform becomes a RectTransform, keeping placement, parent and children.
        private static void MakeRect(GameObject go)
        {
            Transform old = go.m_Transform;
            RectTransform rect = new RectTransform();
            rect.m_GameObject = go;
            rect.CopyPlacement(old);
            rect.m_Parent = old.m_Parent;
            if (old.m_Parent != null) old.m_Parent.m_Children[old.m_Parent.m_Children.IndexOf(old)] = rect;
            old.m_Children.ForEach(child => child.m_Parent = rect);
            rect.m_Children.AddRange(old.m_Children);
            old.m_Children.Clear();
            go.m_Components[0] = go.m_Transform = rect;
            old.m_Destroyed = true;
        }

        internal static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.m_GameObject;
            if (go == null) return;
            if (go.m_Transform.m_Parent != null) Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
            else go.m_DontDestroyOnLoad = true;
        }

        // ---- Destroying ----

        internal static void Destroy(Object obj)
        {
            if (obj != null) s_Destroys.Add(obj);
        }

        internal static void DestroyImmediate(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go) DestroyNow(go);
            else if (obj is Component c) DestroyComponent(c);
            else obj.m_Destroyed = true;
        }

        private static List<GameObject> Collect(GameObject go)
        {
            List<GameObject> all = new List<GameObject> { go };
            for (int i = 0; i < all.Count; i++)
            {
                all[i].m_Transform.m_Children.ForEach(child => all.Add(child.m_GameObject));
            }
            return all;
        }

        // OnDisable (if enabled) and OnDestroy (if awoken), to the children too; then gone.
        private static void DestroyNow(GameObject go)
        {
            if (go.m_Destroyed || go.m_Destroying) return;
            List<GameObject> all = Collect(go);
            all.ForEach(o => o.m_Destroying = true);
            foreach (Component c in Components(all))
            {
                if (c is Behaviour b && b.m_EnabledCalled && !b.m_Destroyed)
                {
                    b.m_EnabledCalled = false;
                    b.InternalDisable();
                }
            }
            StopCoroutines(co => co.m_Owner.m_GameObject == null || co.m_Owner.m_GameObject.m_Destroying);
            foreach (Component c in Components(all))
            {
                if (c is Behaviour b && b.m_Awoken && !b.m_Destroyed) b.InternalDestroy();
            }
            go.m_Transform.m_Parent?.m_Children.Remove(go.m_Transform);
            all.ForEach(MarkDestroyed);
            StopCoroutines(co => co.m_Owner.m_GameObject == null || co.m_Owner.m_GameObject.m_Destroying);
            s_Objects.RemoveAll(o => o.m_Destroyed);
            s_Version++;
        }

        private static List<Component> Components(List<GameObject> all)
        {
            List<Component> list = new List<Component>();
            all.ForEach(o => list.AddRange(o.m_Components));
            return list;
        }

        private static void DestroyComponent(Component c)
        {
            if (c is Transform)
            {
                Debug.LogError("Can't destroy Transform component of '" + c.name + "'. Destroy the game object instead.");
                return;
            }
            if (c is Behaviour b)
            {
                if (b.m_EnabledCalled)
                {
                    b.m_EnabledCalled = false;
                    b.InternalDisable();
                }
                StopCoroutines(co => co.m_Owner == b);
                if (b.m_Awoken && !b.m_Destroyed) b.InternalDestroy();
            }
            c.m_Destroyed = true;
            c.m_GameObject?.m_Components.Remove(c);
            s_Version++;
        }

        // ---- Finding ----

        private static bool Findable(GameObject go) => !go.m_Destroyed && go.activeInHierarchy && InScene(go);

        internal static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in s_Objects)
            {
                if (!Findable(go)) continue;
                if (type.IsInstanceOfType(go)) return go;
                Component component = go.m_Components.Find(type.IsInstanceOfType);
                if (component != null) return component;
            }
            return null;
        }

        internal static GameObject Find(string path)
        {
            string[] parts = path.Trim('/').Split('/');
            foreach (GameObject go in s_Objects)
            {
                if (!Findable(go) || go.name != parts[parts.Length - 1]) continue;
                Transform t = go.m_Transform;
                bool matches = true;
                for (int i = parts.Length - 2; i >= 0 && matches; i--)
                {
                    t = t.m_Parent;
                    matches = t != null && t.m_GameObject.name == parts[i];
                }
                if (matches && (!path.StartsWith("/", StringComparison.Ordinal) || t.m_Parent == null)) return go;
            }
            return null;
        }

        internal static Camera MainCamera()
        {
            foreach (GameObject go in s_Objects)
            {
                Camera camera = Findable(go) && go.CompareTag("MainCamera") ? go.GetComponent<Camera>() : null;
                if (camera != null && camera.enabled) return camera;
            }
            return null;
        }

        // The one fixed top-down screen mapping (the cameras' and the pointer's): world x and z to screen
        // x and y, ScreenScale pixels a unit around the screen's centre, height to depth; and back.
        private const float ScreenScale = 40f, ScreenCentreX = 960f, ScreenCentreY = 540f, ScreenDepth = 10f;
        internal static Vector3 WorldToScreen(Vector3 p) => new Vector3(ScreenCentreX + ScreenScale * p.x, ScreenCentreY + ScreenScale * p.z, ScreenDepth + p.y);
        internal static Vector3 ScreenToWorld(Vector3 s) => new Vector3((s.x - ScreenCentreX) / ScreenScale, s.z - ScreenDepth, (s.y - ScreenCentreY) / ScreenScale);

        internal static int NameToLayer(string name)
        {
            foreach (KeyValuePair<int, string> pair in s_Layers)
            {
                if (pair.Value == name) return pair.Key;
            }
            return -1;
        }

        // The colliders (with their Rigidbody, if any) and the behaviours of the active objects of the
        // loaded scenes, gathered again whenever objects, components or activity change.
        private static void Gather()
        {
            if (s_GatheredVersion == s_Version) return;
            s_Colliders = new List<Collider>();
            s_Bodies = new List<Rigidbody>();
            s_Behaviours = new List<MonoBehaviour>();
            foreach (GameObject go in s_Objects)
            {
                if (!Findable(go)) continue;
                foreach (Component c in go.m_Components)
                {
                    if (c is Collider collider)
                    {
                        s_Colliders.Add(collider);
                        s_Bodies.Add(go.GetComponentInParent<Rigidbody>());
                    }
                    if (c is MonoBehaviour mb && go.m_Live) s_Behaviours.Add(mb);
                }
            }
            s_GatheredVersion = s_Version;
        }

        // The enabled colliders on a layer in the mask, each with the Rigidbody it moves with.
        internal static List<KeyValuePair<Collider, Rigidbody>> Colliders(int layerMask)
        {
            Gather();
            List<KeyValuePair<Collider, Rigidbody>> list = new List<KeyValuePair<Collider, Rigidbody>>();
            for (int i = 0; i < s_Colliders.Count; i++)
            {
                Collider c = s_Colliders[i];
                if (!c.m_Destroyed && c.enabled && (layerMask & (1 << c.m_GameObject.layer)) != 0) list.Add(new KeyValuePair<Collider, Rigidbody>(c, s_Bodies[i]));
            }
            return list;
        }

        // ---- Messages ----

        // An exception thrown from a message is logged and the frame goes on. A message that
        // returns an IEnumerator (IEnumerator Start()) runs as a coroutine.
        internal static void Call(MonoBehaviour target, MethodInfo method, object[] args)
        {
            try
            {
                if (method?.Invoke(target, args) is IEnumerator routine) StartCoroutine(target, routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
        }

        // To every behaviour of an active object that declares the message.
        private static void SendToAll(GameObject go, Func<MessageTable, MethodInfo> message, params object[] args)
        {
            if (go == null || !go.activeInHierarchy) return;
            foreach (Component c in go.m_Components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.m_Destroyed) Call(mb, message(mb.Table), args.Length == 0 ? null : args);
            }
        }

        internal static void SendTrigger(Collider self, Collider other)
        {
            if (self != null && other != null) SendToAll(self.m_GameObject, t => t.OnTriggerEnter, other);
        }

        // Every behaviour of the object with a method of that name (0 or 1 parameter) gets it; a
        // string argument is converted to the parameter's type.
        internal static void SendMessage(GameObject go, string methodName, object value, bool hasValue)
        {
            go.Check();
            if (!go.activeInHierarchy) return;
            bool received = false;
            foreach (Component c in go.m_Components.ToArray())
            {
                MethodInfo method = c is MonoBehaviour mb && !mb.m_Destroyed ? MessageTable.Find(mb.GetType(), methodName, -1, hasValue && value != null) : null;
                if (method == null) continue;
                received = true;
                ParameterInfo[] parameters = method.GetParameters();
                try
                {
                    object[] args = parameters.Length == 0 ? null : new[] { Convert(value, parameters[0].ParameterType) };
                    Call((MonoBehaviour)c, method, args);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        private static object Convert(object value, Type type)
        {
            if (value == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value)) return value;
            if (type.IsEnum) return value is string s ? Enum.Parse(type, s, true) : Enum.ToObject(type, value);
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        // ---- Coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (owner.m_Destroyed || owner.m_GameObject == null || !owner.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { m_Owner = owner, m_Routine = routine };
            s_Coroutines.Add(co);
            Step(co);
            return co;
        }

        // Runs the coroutine to its next yield: null (on next frame), a Coroutine (when it ends), an
        // IEnumerator (run as a coroutine and waited for), an AsyncOperation (when done).
        private static void Step(Coroutine co)
        {
            if (co.m_Done || co.m_Running) return;
            co.m_Running = true;
            try
            {
                while (true)
                {
                    bool more;
                    try
                    {
                        more = co.m_Routine.MoveNext();
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                        StopCoroutines(c => c == co);
                        return;
                    }
                    if (co.m_Done) return;
                    if (!more)
                    {
                        Finish(co);
                        return;
                    }
                    object yielded = co.m_Routine.Current;
                    if (yielded is IEnumerator nested) yielded = StartCoroutine(co.m_Owner, nested);
                    if (yielded is Coroutine inner && !inner.m_Done)
                    {
                        co.m_WaitingOn = inner;
                        inner.m_Waiters.Add(co);
                        return;
                    }
                    if (yielded is AsyncOperation operation && !operation.isDone)
                    {
                        co.m_WaitingOp = operation;
                        return;
                    }
                    if (yielded is Coroutine || yielded is AsyncOperation) continue;
                    // Next frame: outside a frame, that is the coming one.
                    co.m_ResumeFrame = s_InFrame ? Time.s_FrameCount + 1 : Time.s_FrameCount;
                    return;
                }
            }
            finally
            {
                co.m_Running = false;
            }
        }

        // Ended: whoever waits on it goes on at once.
        private static void Finish(Coroutine co)
        {
            StopCoroutines(c => c == co);
            Coroutine[] waiters = co.m_Waiters.ToArray();
            co.m_Waiters.Clear();
            foreach (Coroutine waiter in waiters)
            {
                waiter.m_WaitingOn = null;
                Step(waiter);
            }
        }

        internal static void StopCoroutines(Predicate<Coroutine> which)
        {
            foreach (Coroutine co in s_Coroutines.FindAll(which))
            {
                co.m_Done = true;
                s_Coroutines.Remove(co);
            }
        }

        private static void ResumeCoroutines()
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done || co.m_Running || co.m_WaitingOn != null) continue;
                if (co.m_WaitingOp != null && !co.m_WaitingOp.isDone) continue;
                if (co.m_WaitingOp == null && co.m_ResumeFrame > Time.s_FrameCount) continue;
                co.m_WaitingOp = null;
                Step(co);
            }
        }

        // ---- Scenes ----

        internal static bool RequestLoad(string name, AsyncOperation operation)
        {
            if (name == null || !s_Scenes.ContainsKey(name))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return false;
            }
            s_Loads.Add(new KeyValuePair<string, AsyncOperation>(name, operation));
            return true;
        }

        // Every scene object not kept by DontDestroyOnLoad is destroyed, the builder runs, and only
        // after it returns do its objects get Awake / OnEnable.
        internal static void LoadNow(string name)
        {
            foreach (GameObject root in RootsToUnload())
            {
                DestroyNow(root);
            }
            ActiveScene = name;
            s_Building = true;
            try
            {
                s_Scenes[name]();
            }
            finally
            {
                s_Building = false;
            }
            Flush();
        }

        private static List<GameObject> RootsToUnload() => s_Objects.FindAll(go => go.m_Transform.m_Parent == null && !go.m_IsAssetRoot && !go.m_DontDestroyOnLoad);

        // ---- The frame ----

        // The enabled behaviours on active objects of the loaded scenes, in creation order.
        private static List<MonoBehaviour> Behaviours(Func<MonoBehaviour, bool> accept)
        {
            Gather();
            return s_Behaviours.FindAll(mb => !mb.m_Destroyed && mb.m_EnabledCalled && accept(mb));
        }

        private static void Run(Func<MessageTable, MethodInfo> message)
        {
            foreach (MonoBehaviour mb in Behaviours(b => b.m_Started && message(b.Table) != null))
            {
                if (!mb.m_Destroyed && mb.m_EnabledCalled) Call(mb, message(mb.Table), null);
            }
        }

        // Start, once, before the behaviour's first Update (and FixedUpdate).
        private static void RunStarts()
        {
            for (int pass = 0; pass < 100; pass++)
            {
                List<MonoBehaviour> list = Behaviours(b => !b.m_Started);
                if (list.Count == 0) return;
                foreach (MonoBehaviour mb in list)
                {
                    if (mb.m_Destroyed || !mb.m_EnabledCalled || mb.m_Started) continue;
                    mb.m_Started = true;
                    Call(mb, mb.Table.Start, null);
                }
            }
        }

        private static bool Alive(GameObject go) => go != null && go.activeInHierarchy && InScene(go);

        // OnMouseExit to the object left, OnMouseEnter (first frame) then OnMouseOver to the one under
        // the pointer; button 0 down over it: OnMouseDown; button 0 up: OnMouseUp to that same object.
        private static void Mouse()
        {
            GameObject pointer = Alive(s_Pointer) ? s_Pointer : null;
            if (!ReferenceEquals(s_Hover, pointer))
            {
                if (Alive(s_Hover)) SendToAll(s_Hover, t => t.OnMouseExit);
                s_Hover = pointer;
                SendToAll(pointer, t => t.OnMouseEnter);
            }
            SendToAll(pointer, t => t.OnMouseOver);
            if (Input.s_Down[0] && Alive(pointer))
            {
                s_MouseDownTarget = pointer;
                SendToAll(pointer, t => t.OnMouseDown);
            }
            if (Input.s_Up[0] && s_MouseDownTarget != null)
            {
                GameObject target = s_MouseDownTarget;
                s_MouseDownTarget = null;
                SendToAll(target, t => t.OnMouseUp);
            }
        }

        // The due Destroy()s, then the scene loads that may take place.
        private static void EndOfFrame()
        {
            for (int pass = 0; pass < 100 && s_Destroys.Count > 0; pass++)
            {
                List<Object> due = new List<Object>(s_Destroys);
                s_Destroys.Clear();
                due.ForEach(DestroyImmediate);
            }
            foreach (KeyValuePair<string, AsyncOperation> load in s_Loads.ToArray())
            {
                if (load.Value != null && !load.Value.allowSceneActivation) continue;
                s_Loads.Remove(load);
                try
                {
                    LoadNow(load.Key);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
                if (load.Value != null) load.Value.m_IsDone = true;
            }
        }

        internal static void Frame()
        {
            if (s_InFrame) throw new InvalidOperationException("EngineHost.Frame is already running.");
            s_InFrame = true;
            try
            {
                Flush();
                RunStarts();
                Run(t => t.FixedUpdate);
                Physics.Step();
                Mouse();
                Run(t => t.Update);
                ResumeCoroutines();
                Time.s_Time += Time.deltaTime;
                EndOfFrame();
                Input.EndFrame();
                Time.s_FrameCount++;
            }
            finally
            {
                s_InFrame = false;
            }
        }
    }
}
