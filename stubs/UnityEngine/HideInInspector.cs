// Stand-in for Unity's HideInInspector: marks a field that the editor does not show.
namespace UnityEngine
{
    public class HideInInspector : System.Attribute
    {
    }
}
