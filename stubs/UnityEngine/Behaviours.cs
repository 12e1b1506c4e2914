// Stand-in for the Unity engine (UnityEngine): Behaviour and MonoBehaviour (messages, coroutines),
// the renderers with their per-renderer material, TextMesh, Camera (one fixed top-down screen
// mapping), Canvas, and the Animator with its parameters and state machine behaviours.
// Written from the callers, not from Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Behaviour : Component
    {
        [SerializeField] private bool m_Enabled = true;
        internal bool m_Awoken;
        internal bool m_EnabledCalled;

        /// <summary>
        /// Read-only in this stub; in Unity, Behaviour.enabled can also be set, and setting it
        /// sends OnEnable or OnDisable.
        /// </summary>
        public bool enabled => m_Enabled;

        internal virtual void InternalAwake() { }
        internal virtual void InternalEnable() { }
        internal virtual void InternalDisable() { }
        internal virtual void InternalDestroy() { }
    }

    // Its messages (Awake, Start, Update...) are found by name on the most derived type declaring them.
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Started;
        private MessageTable m_Table;

        internal MessageTable Table => m_Table ?? (m_Table = MessageTable.Get(GetType()));
        internal override void InternalAwake() => World.Call(this, Table.Awake, null);
        internal override void InternalEnable() => World.Call(this, Table.OnEnable, null);
        internal override void InternalDisable() => World.Call(this, Table.OnDisable, null);
        internal override void InternalDestroy() => World.Call(this, Table.OnDestroy, null);

        /// <summary>
        /// This stub has only the IEnumerator overload; Unity can also start a coroutine by method
        /// name and stop coroutines with StopCoroutine and StopAllCoroutines.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine) => World.StartCoroutine(this, routine);
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Routine;
        internal bool m_Done;
        internal bool m_Running;
        internal int m_ResumeFrame;
        internal Coroutine m_WaitingOn;
        internal AsyncOperation m_WaitingOp;
        internal readonly List<Coroutine> m_Waiters = new List<Coroutine>();

        internal Coroutine() { }
    }

    public class Renderer : Component
    {
        [SerializeField] private bool m_Enabled = true;
        [SerializeField] private Material m_Material;
        private bool m_MaterialInstanced;

        public bool enabled { get => m_Enabled; set => m_Enabled = value; }

        // This renderer's own copy of the material, made on first use (as Unity's .material).
        public Material material
        {
            get
            {
                if (!m_MaterialInstanced) material = m_Material == null ? new Material { name = "Default-Material (Instance)" } : new Material(m_Material) { name = m_Material.name + " (Instance)" };
                return m_Material;
            }
            set => (m_Material, m_MaterialInstanced) = (value, true);
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public sealed class SpriteRenderer : Renderer
    {
        [SerializeField] private Sprite m_Sprite;

        public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
    }

    public sealed class TextMesh : Component
    {
        [SerializeField] private string m_Text = "";

        public string text { get => m_Text; set => m_Text = value; }
    }

    public sealed class Camera : Behaviour
    {
        // The first active, enabled camera tagged "MainCamera".
        public static Camera main => World.MainCamera();

        /// <summary>
        /// Both conversions ignore this camera's position, rotation and projection and use the one
        /// mapping in World, so every camera gives the same result; in Unity, each camera projects
        /// with its own transform and settings.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position) => World.WorldToScreen(position);
        public Vector3 ScreenToWorldPoint(Vector3 position) => World.ScreenToWorld(position);
    }

    public sealed class Canvas : Behaviour
    {
    }

    public enum AnimatorControllerParameterType
    {
        Float = 1,
        Int = 3,
        Bool = 4,
        Trigger = 9
    }

    [Serializable]
    public class AnimatorControllerParameter
    {
        [SerializeField] private string m_Name = "";
        [SerializeField] private AnimatorControllerParameterType m_Type = AnimatorControllerParameterType.Float;
        [SerializeField] private int m_DefaultInt;
        [SerializeField] private bool m_DefaultBool;

        public string name { get => m_Name; set => m_Name = value; }
        public AnimatorControllerParameterType type { get => m_Type; set => m_Type = value; }
        public int defaultInt { get => m_DefaultInt; set => m_DefaultInt = value; }
        public bool defaultBool { get => m_DefaultBool; set => m_DefaultBool = value; }
    }

    // No states are modelled: behaviours are told that a state was entered, with default info.
    public struct AnimatorStateInfo
    {
    }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public sealed class Animator : Behaviour
    {
        // The controller asset (set by the host); the values and behaviour instances are this animator's own.
        [SerializeField] private AnimatorControllerParameter[] m_Parameters = new AnimatorControllerParameter[0];
        [SerializeField] private StateMachineBehaviour[] m_Behaviours = new StateMachineBehaviour[0];
        private Dictionary<string, int> m_Values;
        private List<StateMachineBehaviour> m_Instances;

        internal void SetController(AnimatorControllerParameter[] parameters, StateMachineBehaviour[] behaviours)
        {
            m_Parameters = Array.ConvertAll(parameters ?? new AnimatorControllerParameter[0],
                p => new AnimatorControllerParameter { name = p.name, type = p.type, defaultInt = p.defaultInt, defaultBool = p.defaultBool });
            m_Behaviours = behaviours ?? new StateMachineBehaviour[0];
            m_Values = null;
            m_Instances = null;
        }

        public int parameterCount => m_Parameters.Length;
        public AnimatorControllerParameter[] parameters => (AnimatorControllerParameter[])m_Parameters.Clone();

        // An unknown name: a warning and nothing done, as Unity does; another type: nothing done.
        private bool Has(string name, AnimatorControllerParameterType type)
        {
            if (m_Values == null)
            {
                m_Values = new Dictionary<string, int>();
                foreach (AnimatorControllerParameter p in m_Parameters)
                {
                    m_Values[p.name] = p.type == AnimatorControllerParameterType.Int ? p.defaultInt : p.defaultBool ? 1 : 0;
                }
            }
            AnimatorControllerParameter found = Array.Find(m_Parameters, p => p.name == name);
            if (found == null) Debug.LogWarning("Parameter '" + name + "' does not exist.");
            bool asBool = type == AnimatorControllerParameterType.Bool && found != null && found.type == AnimatorControllerParameterType.Trigger;
            return found != null && (found.type == type || asBool);
        }

        /// <summary>
        /// This stub has setters only for bool, integer and trigger parameters; Unity's Animator
        /// also has SetFloat and GetFloat.
        /// </summary>
        public void SetBool(string name, bool value)
        {
            if (Has(name, AnimatorControllerParameterType.Bool)) m_Values[name] = value ? 1 : 0;
        }

        public bool GetBool(string name) => Has(name, AnimatorControllerParameterType.Bool) && m_Values[name] != 0;

        public void SetInteger(string name, int value)
        {
            if (Has(name, AnimatorControllerParameterType.Int)) m_Values[name] = value;
        }

        public int GetInteger(string name) => Has(name, AnimatorControllerParameterType.Int) ? m_Values[name] : 0;

        // No transitions consume it: the trigger stays set.
        public void SetTrigger(string name)
        {
            if (Has(name, AnimatorControllerParameterType.Trigger)) m_Values[name] = 1;
        }

        internal void EnterState()
        {
            if (m_Instances == null)
            {
                m_Instances = new List<StateMachineBehaviour>();
                foreach (StateMachineBehaviour b in m_Behaviours)
                {
                    if (b != null) m_Instances.Add(Instantiate(b));
                }
            }
            foreach (StateMachineBehaviour b in m_Instances.ToArray())
            {
                try
                {
                    b.OnStateEnter(this, default(AnimatorStateInfo), 0);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        // Enabling the animator enters its default state.
        internal override void InternalEnable() => EnterState();
    }
}
