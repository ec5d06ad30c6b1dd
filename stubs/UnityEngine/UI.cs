// Stand-in for the Unity engine's UI (nothing is drawn): what the quiz's scripts read and set.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite { get; set; }
    }

    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }
}
