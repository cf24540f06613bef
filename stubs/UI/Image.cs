// Stand-in for Unity's UI Image.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;

        public float fillAmount = 1f;
    }
}
