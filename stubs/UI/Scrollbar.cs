// Stand-in for Unity's UI Scrollbar: here a Slider by another name (setting a new value raises onValueChanged).
namespace UnityEngine.UI
{
    public class Scrollbar : Slider
    {
    }
}
