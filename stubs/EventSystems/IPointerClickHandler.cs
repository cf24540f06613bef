// Stand-in for Unity's IPointerClickHandler: told when a finger taps the object.
namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}
