// Stand-in for Unity's event system (UnityEngine.EventSystems): delivers an event to the enabled
// components of a GameObject that implement its handler interface. This is how a click reaches a
// control here: pointer down, pointer up, then click, each with ExecuteHierarchy.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        public static EventFunction<IPointerDownHandler> pointerDownHandler { get; } =
            (handler, eventData) => handler.OnPointerDown((PointerEventData)eventData);

        public static EventFunction<IPointerUpHandler> pointerUpHandler { get; } =
            (handler, eventData) => handler.OnPointerUp((PointerEventData)eventData);

        public static EventFunction<IPointerClickHandler> pointerClickHandler { get; } =
            (handler, eventData) => handler.OnPointerClick((PointerEventData)eventData);

        /// <summary>Calls functor on each handler of target; false when target has none.</summary>
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor)
            where T : IEventSystemHandler
        {
            List<T> handlers = _getHandlers<T>(target);
            foreach (T handler in handlers)
            {
                functor(handler, eventData);
            }
            return handlers.Count > 0;
        }

        /// <summary>Executes on root or on the nearest parent that handles T; returns that object or null.</summary>
        public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> functor)
            where T : IEventSystemHandler
        {
            GameObject handlerObj = GetEventHandler<T>(root);
            if (null != handlerObj)
            {
                Execute(handlerObj, eventData, functor);
            }
            return handlerObj;
        }

        public static GameObject GetEventHandler<T>(GameObject root) where T : IEventSystemHandler
        {
            for (Transform t = null == root ? null : root.transform; null != t; t = t.parent)
            {
                if (_getHandlers<T>(t.gameObject).Count > 0)
                {
                    return t.gameObject;
                }
            }
            return null;
        }

        private static List<T> _getHandlers<T>(GameObject target) where T : IEventSystemHandler
        {
            List<T> handlers = new List<T>();
            if (null == target || !target.activeInHierarchy)
            {
                return handlers;
            }
            foreach (Component component in target.GetComponents<Component>())
            {
                Behaviour behaviour = component as Behaviour;
                if (component is T && (null == behaviour || behaviour.isActiveAndEnabled))
                {
                    handlers.Add((T)(object)component);
                }
            }
            return handlers;
        }
    }
}
