// Stand-in for the Unity engine (UnityEngine): Object (a destroyed object compares equal to null;
// Instantiate, Destroy, DontDestroyOnLoad, FindObjectOfType), the serialization attribute and
// callback interface, and the plain asset types (ScriptableObject, Sprite, Texture, Material,
// TextAsset). Written from the callers, not from Unity's code.
using System;

namespace UnityEngine
{
    public class Object
    {
        private static int s_NextInstanceId;

        private string m_Name = "";
        private readonly int m_InstanceId = ++s_NextInstanceId;
        internal bool m_Destroyed;

        public virtual string name { get => m_Name; set => m_Name = value; }
        public int GetInstanceID() => m_InstanceId;
        public override string ToString() => name + " (" + GetType().FullName + ")";

        internal void Check()
        {
            if (m_Destroyed) throw new MissingReferenceException("The object of type '" + GetType().Name + "' has been destroyed but you are still trying to access it.");
        }

        // Reference equality for collections; == carries the "destroyed is null" rule.
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => m_InstanceId;

        private static bool IsNull(Object o) => ReferenceEquals(o, null) || o.m_Destroyed;
        public static bool operator ==(Object x, Object y) => IsNull(x) || IsNull(y) ? IsNull(x) && IsNull(y) : ReferenceEquals(x, y);
        public static bool operator !=(Object x, Object y) => !(x == y);

        public static Object Instantiate(Object original) => Cloner.Instantiate(original, null, null);
        public static Object Instantiate(Object original, Transform parent) => Cloner.Instantiate(original, parent, null);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Cloner.Instantiate(original, null, new Pose(position, rotation));
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) => Cloner.Instantiate(original, parent, new Pose(position, rotation));
        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Instantiate((Object)original, parent);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Instantiate((Object)original, position, rotation);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)Instantiate((Object)original, position, rotation, parent);

        // Destroy: at the end of the frame; DestroyImmediate: at once.
        public static void Destroy(Object obj) => World.Destroy(obj);
        public static void DestroyImmediate(Object obj) => World.DestroyImmediate(obj);
        public static void DontDestroyOnLoad(Object target) => World.DontDestroyOnLoad(target);

        // Active objects of the loaded scenes only (not prefabs), in creation order.
        public static Object FindObjectOfType(Type type) => World.FindObjectOfType(type);
        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
    }

    internal struct Pose
    {
        public Vector3 position;
        public Quaternion rotation;

        public Pose(Vector3 position, Quaternion rotation) => (this.position, this.rotation) = (position, rotation);
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public interface ISerializationCallbackReceiver
    {
        void OnBeforeSerialize();
        void OnAfterDeserialize();
    }

    public class ScriptableObject : Object
    {
        protected ScriptableObject() { }

        /// <summary>
        /// Only the constructor runs here; Unity's CreateInstance also calls Awake and OnEnable on
        /// the new instance.
        /// </summary>
        public static T CreateInstance<T>() where T : ScriptableObject => (T)Activator.CreateInstance(typeof(T), true);
    }

    // A blank placeholder image: only its name matters here.
    public class Sprite : Object
    {
    }

    public class Texture : Object
    {
    }

    public class RenderTexture : Texture
    {
    }

    public class Material : Object
    {
        [SerializeField] private Color m_Color = Color.white;
        [SerializeField] private Vector2 m_MainTextureScale = Vector2.one;

        public Material() { }

        public Material(Material source)
        {
            name = source.name;
            m_Color = source.m_Color;
            m_MainTextureScale = source.m_MainTextureScale;
        }

        public Color color { get => m_Color; set => m_Color = value; }
        /// <summary>
        /// Write-only in this stub, unlike Unity, where mainTextureScale can also be read.
        /// </summary>
        public Vector2 mainTextureScale { set => m_MainTextureScale = value; }
    }

    public class TextAsset : Object
    {
        [SerializeField] private string m_Text = "";

        public TextAsset(string text) => m_Text = text ?? "";

        public string text => m_Text;
        public override string ToString() => m_Text;
    }
}
