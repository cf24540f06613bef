// Stand-in for Unity's UnityEngine.Object: names, Instantiate, Destroy at the end of the frame,
// DontDestroyOnLoad, and Unity's rule that a destroyed object compares equal to null.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal bool destroyed;

        public static GameObject Instantiate(GameObject original)
        {
            // The copy keeps the same name, while Unity appends (Clone) to it.
            GameObject copy = original.Copy(null);
            copy.Wake();
            return copy;
        }

        /// <summary>
        /// Takes only a GameObject, while Unity's Destroy also removes a single component or asset.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            EngineLoop.toDestroy.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as Component)?.gameObject ?? (GameObject)target).persistent = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Component
        {
            List<T> found = new List<T>();
            foreach (GameObject go in EngineLoop.objects)
            {
                if (go.activeInHierarchy)
                {
                    found.AddRange(go.GetComponents<T>());
                }
            }
            return found.ToArray();
        }

        internal object Clone()
        {
            return MemberwiseClone();
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return this == other as Object;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
