// Stand-in for Unity's UnityEngine.VR namespace, which some views import and none use; this type only makes it exist.
namespace UnityEngine.VR
{
    public static class VRSettings
    {
    }
}
