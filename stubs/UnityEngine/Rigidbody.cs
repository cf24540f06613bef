// Stand-in for Unity's Rigidbody: marks an object that the physics moves and that sets off triggers.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public bool isKinematic;
    }
}
