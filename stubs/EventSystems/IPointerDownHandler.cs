// Stand-in for Unity's IPointerDownHandler: told when a finger touches the object.
namespace UnityEngine.EventSystems
{
    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }
}
