// Stand-in for Unity's PointerEventData: a touch on the screen.
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }
}
