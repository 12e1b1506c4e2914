// Stand-in for the Unity UI and event packages (UnityEngine.UI, UnityEngine.Events,
// UnityEngine.EventSystems) and for UnityEngine.Playables (one type, so that its using resolves):
// Graphic, Image, Text, Slider, Button, UnityEvent, EventSystem. UI components live on objects
// with a RectTransform. Written from the callers, not from Unity's code.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    // Listeners added at runtime are not serialized: a clone starts with none.
    [Serializable]
    public class UnityEvent
    {
        private readonly List<UnityAction> m_Calls = new List<UnityAction>();

        public void AddListener(UnityAction call) => m_Calls.Add(call);

        public void Invoke() => Array.ForEach(m_Calls.ToArray(), call => call());
    }
}

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
    }

    // The scene's EventSystem; while none is enabled, a standing one answers.
    public class EventSystem : UIBehaviour
    {
        private static EventSystem s_Current;
        private static readonly EventSystem s_Standing = new EventSystem();

        public static EventSystem current => s_Current != null ? s_Current : s_Standing;

        private void OnEnable()
        {
            if (s_Current == null) s_Current = this;
        }

        private void OnDisable()
        {
            if (ReferenceEquals(s_Current, this)) s_Current = null;
        }

        // True while the pointer is over an active UI object (one with a RectTransform).
        public bool IsPointerOverGameObject()
        {
            GameObject pointer = EngineHost.Pointer;
            return pointer != null && pointer.activeInHierarchy && pointer.transform is RectTransform;
        }

        internal static void Reset() => s_Current = null;
    }
}

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField] private Color m_Color = Color.white;

        public Color color { get => m_Color; set => m_Color = value; }
        public RectTransform rectTransform => transform as RectTransform;
    }

    public class Image : Graphic
    {
        [SerializeField] private Sprite m_Sprite;
        [SerializeField] private float m_FillAmount = 1f;

        public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
        public float fillAmount { get => m_FillAmount; set => m_FillAmount = Mathf.Clamp01(value); }
    }

    public class Text : Graphic
    {
        [SerializeField] private string m_Text = "";

        public string text { get => m_Text; set => m_Text = value ?? ""; }
    }

    public class Selectable : UIBehaviour
    {
    }

    public class Button : Selectable
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        [SerializeField] private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick => m_OnClick;
    }

    // value in [0, 1].
    public class Slider : Selectable
    {
        [SerializeField] private float m_Value;

        public float value { get => m_Value; set => m_Value = Mathf.Clamp01(value); }
    }
}

namespace UnityEngine.Playables
{
    public class PlayableDirector : Behaviour
    {
    }
}
