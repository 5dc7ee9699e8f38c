// Stand-in for Unity's event system (UnityEngine.EventSystems): the scene's EventSystem component.
// There is no input module: events are delivered with ExecuteEvents.
namespace UnityEngine.EventSystems
{
    public class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; set; }

        protected override void OnEnable()
        {
            base.OnEnable();
            if (null == current)
            {
                current = this;
            }
        }

        protected override void OnDisable()
        {
            if (current == this)
            {
                current = null;
            }
            base.OnDisable();
        }
    }
}
