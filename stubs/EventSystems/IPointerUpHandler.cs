// Stand-in for Unity's IPointerUpHandler: told when a finger lifts off the object.
namespace UnityEngine.EventSystems
{
    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
