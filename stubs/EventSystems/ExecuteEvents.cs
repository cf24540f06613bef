// Stand-in for Unity's ExecuteEvents: sends a pointer event to the handlers on an object, as a touch would.
namespace UnityEngine.EventSystems
{
    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, PointerEventData eventData);

        public static readonly EventFunction<IPointerDownHandler> pointerDownHandler = (h, e) => h.OnPointerDown(e);

        public static readonly EventFunction<IPointerUpHandler> pointerUpHandler = (h, e) => h.OnPointerUp(e);

        public static readonly EventFunction<IPointerClickHandler> pointerClickHandler = (h, e) => h.OnPointerClick(e);

        public static void Execute<T>(GameObject target, PointerEventData eventData, EventFunction<T> functor)
        {
            // Unity's Execute returns whether a handler was found and skips behaviours that are
            // not active and enabled. This stub returns nothing and calls every component of type
            // T on the object.
            foreach (Component component in target.GetComponents<Component>())
            {
                if (component is T handler)
                {
                    functor(handler, eventData);
                }
            }
        }
    }
}
