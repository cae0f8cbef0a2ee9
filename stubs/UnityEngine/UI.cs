// Stand-in for the Unity engine's UI and event types (UnityEngine.UI, UnityEngine.Events, UnityEngine.Video):
// only the members the project's scripts call. A host clicks a button with button.onClick.Invoke().
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public abstract class UnityEventBase
    {
    }

    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }

        /// <summary>Calls every listener, in the order they were added.</summary>
        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray())
                call();
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public class ButtonClickedEvent : Events.UnityEvent
        {
        }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
    }

    public class Scrollbar : MonoBehaviour
    {
        public float value { get; set; }
    }
}

namespace UnityEngine.Video
{
    public sealed class VideoPlayer : Behaviour
    {
        public string url { get; set; }
    }
}
