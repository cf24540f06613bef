// Stand-in for Unity's BoxCollider: a box around the object's position, not turned with it.
namespace UnityEngine
{
    public class BoxCollider : Collider
    {
        public Vector3 center;

        public Vector3 size = Vector3.one;

        internal bool Overlaps(BoxCollider other)
        {
            Vector3 a = transform.position + center;
            Vector3 b = other.transform.position + other.center;
            return System.Math.Abs(a.x - b.x) * 2 < size.x + other.size.x
                && System.Math.Abs(a.y - b.y) * 2 < size.y + other.size.y
                && System.Math.Abs(a.z - b.z) * 2 < size.z + other.size.z;
        }
    }
}
