// Stand-in for Unity's UnityEvent<T0>: listeners called in the order they were added.
namespace UnityEngine.Events
{
    public class UnityEvent<T0>
    {
        private UnityAction<T0> listeners;

        public void AddListener(UnityAction<T0> call)
        {
            listeners += call;
        }

        public void Invoke(T0 arg0)
        {
            listeners?.Invoke(arg0);
        }
    }
}
