// Stand-in for Unity's UI Button: a click on it, while it is on screen and interactable, raises onClick.
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : Selectable, IPointerClickHandler
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public void OnPointerClick(PointerEventData eventData)
        {
            if (interactable && gameObject.activeInHierarchy)
            {
                onClick.Invoke();
            }
        }

        public class ButtonClickedEvent : UnityEvent
        {
        }
    }
}
