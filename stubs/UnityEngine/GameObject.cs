// Stand-in for Unity's GameObject: components, active state, and Awake when a component first becomes active.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();

        internal bool persistent;

        /// <summary>
        /// A writable field here, while in Unity transform is a read-only property.
        /// </summary>
        public Transform transform;

        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            EngineLoop.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            Wake();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            // Unity refuses to add a second Transform, but this stub swaps the new one in for the
            // old one.
            if (component is Transform replacement)
            {
                components[0] = transform = replacement;
                return component;
            }
            components.Add(component);
            if (activeInHierarchy && component is MonoBehaviour behaviour)
            {
                behaviour.RunAwake();
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            T[] found = GetComponents<T>();
            return found.Length > 0 ? found[0] : null;
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.FindAll(c => c is T).ConvertAll(c => (T)c).ToArray();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
        {
            List<T> found = new List<T>();
            if (includeInactive || activeInHierarchy)
            {
                found.AddRange(GetComponents<T>());
            }
            foreach (Transform child in transform.children)
            {
                found.AddRange(child.gameObject.GetComponentsInChildren<T>(includeInactive));
            }
            return found.ToArray();
        }

        internal void Wake()
        {
            if (!activeInHierarchy)
            {
                return;
            }
            foreach (Component component in components.ToArray())
            {
                (component as MonoBehaviour)?.RunAwake();
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.Wake();
            }
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name);
            copy.activeSelf = activeSelf;
            copy.components.Clear();
            foreach (Component component in components)
            {
                Component clone = component.Copy(copy);
                copy.components.Add(clone);
                if (clone is Transform t)
                {
                    copy.transform = t;
                }
            }
            copy.transform.SetParent(parent, false);
            foreach (Transform child in transform.children)
            {
                child.gameObject.Copy(copy.transform);
            }
            return copy;
        }

        /// <summary>
        /// Sends no OnDestroy, unlike Unity, which calls it on each script that has awoken.
        /// </summary>
        internal void DestroyNow()
        {
            transform.SetParent(null, false);
            foreach (GameObject go in Hierarchy(this))
            {
                go.destroyed = true;
                go.components.ForEach(c => c.destroyed = true);
                EngineLoop.objects.Remove(go);
            }
        }

        private static List<GameObject> Hierarchy(GameObject root)
        {
            List<GameObject> all = new List<GameObject> { root };
            foreach (Transform child in root.transform.children)
            {
                all.AddRange(Hierarchy(child.gameObject));
            }
            return all;
        }
    }
}
