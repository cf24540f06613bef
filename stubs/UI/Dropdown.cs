// Stand-in for Unity's UI Dropdown: setting a new value raises onValueChanged.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Dropdown : Selectable
    {
        public DropdownEvent onValueChanged = new DropdownEvent();

        private int current;

        public int value
        {
            get { return current; }
            // Unity clamps the value to the option range and ignores it when there are no options;
            // this stub keeps any int.
            set
            {
                if (current != value)
                {
                    current = value;
                    onValueChanged.Invoke(value);
                }
            }
        }

        public class DropdownEvent : UnityEvent<int>
        {
        }
    }
}
