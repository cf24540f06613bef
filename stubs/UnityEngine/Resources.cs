// Stand-in for Unity's Resources: the game ships no assets here, so Load gives a blank placeholder
// named after the last part of the path.
namespace UnityEngine
{
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new()
        {
            return new T { name = path.Substring(path.LastIndexOf('/') + 1) };
        }
    }
}
