// Stand-in for Unity's AudioClip: a blank placeholder with a name.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
