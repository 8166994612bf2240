// Stand-in for Unity's UI, event system and events: graphics that hold what they show, and an
// EventTrigger whose entries run when the host sends it a pointer event.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public RectTransform rectTransform { get { return transform as RectTransform; } }
    }

    public class Text : Graphic
    {
        public string text = "";
        public override string ToString() { return base.ToString() + ": \"" + text + "\""; }
    }

    public class RawImage : Graphic
    {
        public Texture texture;
        public override string ToString() { return base.ToString() + ": " + (texture ? texture.name : "no texture"); }
    }

    public class Image : Graphic
    {
        /// <summary>
        /// A plain field here; Unity's Image clamps fillAmount to 0..1.
        /// </summary>
        public float fillAmount = 1;
        public override string ToString() { return base.ToString() + ": fill " + fillAmount.ToString("0.##"); }
    }

    public class Slider : Behaviour
    {
        /// <summary>
        /// A plain field here; Unity's Slider clamps value to its range and raises onValueChanged
        /// when it changes.
        /// </summary>
        public float value;
        public override string ToString() { return base.ToString() + ": value " + value.ToString("0.##"); }
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public override string ToString() { return base.ToString() + (interactable ? ": interactable" : ": not interactable"); }
    }
}

namespace UnityEngine.EventSystems
{
    public enum EventTriggerType { PointerDown, PointerUp, Drag }

    public class BaseEventData { }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position;
    }

    public class EventTrigger : Behaviour
    {
        public List<Entry> triggers = new List<Entry>();

        public class Entry
        {
            public EventTriggerType eventID;
            public TriggerEvent callback = new TriggerEvent();
        }

        public class TriggerEvent : Events.UnityEvent<BaseEventData> { }

        public void OnPointerDown(PointerEventData data) { Run(EventTriggerType.PointerDown, data); }
        public void OnPointerUp(PointerEventData data) { Run(EventTriggerType.PointerUp, data); }
        public void OnDrag(PointerEventData data) { Run(EventTriggerType.Drag, data); }

        void Run(EventTriggerType type, BaseEventData data)
        {
            foreach (Entry e in triggers.ToArray())
                if (e.eventID == type) e.callback.Invoke(data);
        }

        public override string ToString() { return base.ToString() + ": " + triggers.Count + " entries"; }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> l in listeners.ToArray()) l(arg0); }
    }
}
