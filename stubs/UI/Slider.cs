// Stand-in for Unity's UI Slider: setting a new value raises onValueChanged.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Slider : Selectable
    {
        public SliderEvent onValueChanged = new SliderEvent();

        private float current;

        public float value
        {
            get { return current; }
            set
            {
                // Any value is kept and raises the event, unlike Unity's Slider, which clamps to
                // its minValue and maxValue.
                if (current != value)
                {
                    current = value;
                    onValueChanged.Invoke(value);
                }
            }
        }

        public class SliderEvent : UnityEvent<float>
        {
        }
    }
}
