// Stand-in for Unity's UnityEvent: listeners called in the order they were added.
namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private UnityAction listeners;

        public void AddListener(UnityAction call)
        {
            listeners += call;
        }

        public void Invoke()
        {
            listeners?.Invoke();
        }
    }
}
