// Stand-in for the Unity engine (UnityEngine): GameObject, Component, Transform (a parent/child
// hierarchy; world values composed from local position, rotation and scale, so children move
// with their parent) and RectTransform. Written from the callers, not from Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal Transform m_Transform;
        internal readonly List<Component> m_Components = new List<Component>();
        internal long m_Order;
        internal bool m_ActiveSelf = true;
        internal bool m_IsAssetRoot;
        internal bool m_DontDestroyOnLoad;
        internal bool m_Live;
        internal bool m_Destroying;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool rectTransform)
        {
            this.name = name;
            m_Transform = rectTransform ? new RectTransform() : new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            World.Register(this);
        }

        public Transform transform { get { Check(); return m_Transform; } }
        public GameObject gameObject => this;
        public string tag { get; set; } = "Untagged";
        /// <summary>
        /// Any int is stored here, unlike Unity, which reports an error for a layer outside 0 to
        /// 31.
        /// </summary>
        public int layer { get; set; }
        public bool activeSelf => m_ActiveSelf;
        public bool CompareTag(string tag) => this.tag == tag;

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_Transform; t != null; t = t.m_Parent)
                {
                    if (!t.m_GameObject.m_ActiveSelf) return false;
                }
                return true;
            }
        }

        public void SetActive(bool value) => World.SetActive(this, value);
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type componentType) => World.AddComponent(this, componentType);

        // Any T: a class, a base class or an interface.
        public T GetComponent<T>()
        {
            Check();
            foreach (Component c in m_Components)
            {
                if (c is T t) return t;
            }
            return default(T);
        }

        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>();
            return all.Length > 0 ? all[0] : default(T);
        }

        // Self first, then the active children depth first.
        public T[] GetComponentsInChildren<T>()
        {
            Check();
            List<T> list = new List<T>();
            if (activeInHierarchy) Collect(m_Transform, list);
            return list.ToArray();
        }

        private static void Collect<T>(Transform t, List<T> list)
        {
            foreach (Component c in t.m_GameObject.m_Components)
            {
                if (c is T found) list.Add(found);
            }
            foreach (Transform child in t.m_Children)
            {
                if (child.m_GameObject.m_ActiveSelf) Collect(child, list);
            }
        }

        public T GetComponentInParent<T>()
        {
            // Inactive objects on the way up are searched too, unlike Unity, whose
            // GetComponentInParent by default returns components only from active GameObjects.
            for (Transform t = transform; t != null; t = t.m_Parent)
            {
                T found = t.m_GameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        // To every behaviour of the object declaring the method (0 or 1 parameter).
        public void SendMessage(string methodName) => World.SendMessage(this, methodName, null, false);
        public void SendMessage(string methodName, object value) => World.SendMessage(this, methodName, value, true);

        // An active object of the loaded scenes by name, or by a path of names ("Canvas/Panel").
        public static GameObject Find(string name) => World.Find(name);
    }

    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject { get { Check(); return m_GameObject; } }

        public Transform transform => gameObject.transform;

        public override string name
        {
            get => m_GameObject != null ? m_GameObject.name : base.name;
            set
            {
                if (m_GameObject != null) m_GameObject.name = value;
                else base.name = value;
            }
        }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        [SerializeField] private Vector3 m_LocalPosition = Vector3.zero;
        [SerializeField] private Quaternion m_LocalRotation = Quaternion.identity;
        [SerializeField] private Vector3 m_LocalScale = Vector3.one;
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();

        internal Transform() { }

        internal void CopyPlacement(Transform from)
        {
            m_LocalPosition = from.m_LocalPosition;
            m_LocalRotation = from.m_LocalRotation;
            m_LocalScale = from.m_LocalScale;
        }

        /// <summary>
        /// Write-only in this stub, unlike Unity, where localRotation can also be read; the
        /// rotation getter reads the field instead.
        /// </summary>
        public Quaternion localRotation { set => m_LocalRotation = Quaternion.Normalize(value); }
        public Vector3 localScale { get => m_LocalScale; set => m_LocalScale = value; }

        public Vector3 position
        {
            get => m_Parent == null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition);
            set => m_LocalPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation;
            set => localRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value;
        }

        // World scale, ignoring the rotations on the way (as a lossy scale does).
        public Vector3 lossyScale => m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale);

        public Vector3 TransformPoint(Vector3 point)
        {
            Vector3 p = m_LocalPosition + m_LocalRotation * Vector3.Scale(m_LocalScale, point);
            return m_Parent == null ? p : m_Parent.TransformPoint(p);
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 p = m_Parent == null ? point : m_Parent.InverseTransformPoint(point);
            return Divide(Quaternion.Inverse(m_LocalRotation) * (p - m_LocalPosition), m_LocalScale);
        }

        internal static Vector3 Divide(Vector3 v, Vector3 s) => new Vector3(s.x == 0f ? 0f : v.x / s.x, s.y == 0f ? 0f : v.y / s.y, s.z == 0f ? 0f : v.z / s.z);

        public Transform root => m_Parent == null ? this : m_Parent.root;
        public int childCount => m_Children.Count;
        public Transform GetChild(int index) => m_Children[index];

        // A child by name (inactive ones too), or a path of names ("a/b").
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                t = t.m_Children.Find(c => c.m_GameObject.name == part);
                if (t == null) return null;
            }
            return t;
        }

        public bool IsChildOf(Transform other) => this == other || (m_Parent != null && m_Parent.IsChildOf(other));

        public void SetParent(Transform p) => SetParent(p, true);

        // worldPositionStays: the world position, rotation and scale are kept.
        public void SetParent(Transform p, bool worldPositionStays)
        {
            gameObject.Check();
            if (p == m_Parent) return;
            if (p != null && p.IsChildOf(this))
            {
                Debug.LogError("Cannot parent '" + name + "' under its own child '" + p.name + "'.");
                return;
            }
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            Vector3 worldScale = lossyScale;
            if (m_Parent != null) m_Parent.m_Children.Remove(this);
            m_Parent = p;
            if (p != null) p.m_Children.Add(this);
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
                m_LocalScale = p == null ? worldScale : Divide(worldScale, p.lossyScale);
            }
            World.HierarchyChanged(m_GameObject);
        }

        public void LookAt(Transform target) => LookAt(target.position);

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 direction = worldPosition - position;
            if (direction.sqrMagnitude > 1e-12f) rotation = Quaternion.LookRotation(direction, Vector3.up);
        }
    }

    // The transform of a UI object.
    public sealed class RectTransform : Transform
    {
        [SerializeField] private Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
        [SerializeField] private Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);

        public Vector2 anchorMin { get => m_AnchorMin; set => m_AnchorMin = value; }
        public Vector2 anchorMax { get => m_AnchorMax; set => m_AnchorMax = value; }
    }
}
