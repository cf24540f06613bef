// Stand-in for Unity's UI Selectable: a control that can be made not interactable.
namespace UnityEngine.UI
{
    public class Selectable : MonoBehaviour
    {
        public bool interactable = true;
    }
}
