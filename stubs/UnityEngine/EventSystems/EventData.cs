// Stand-in for Unity's event system (UnityEngine.EventSystems): the data that goes with an event.
// Whoever delivers the event (the start's click command, a test) fills it in.
namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        // -1 is the left mouse button, as for Unity's mouse pointer.
        public int pointerId = -1;
        public Vector2 position;
        public Vector2 pressPosition;

        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
    }

    public class AxisEventData : BaseEventData
    {
        public Vector2 moveVector;

        public AxisEventData(EventSystem eventSystem) : base(eventSystem) { }
    }
}
