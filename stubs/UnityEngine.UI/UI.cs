// Stand-in for Unity's UI (UnityEngine.UI): components that keep what is set on them and draw
// nothing. A Text keeps its text and colour, an Image its sprite and colour.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = new Color(1, 1, 1);
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Shadow : MonoBehaviour
    {
        public Color effectColor { get; set; }
    }

    public class Outline : Shadow { }

    public class ScrollRect : MonoBehaviour
    {
        public float decelerationRate { get; set; }
    }

    public class Button : MonoBehaviour { }
}

namespace UnityEngine.SceneManagement { }
namespace UnityEngine.Networking { }
namespace UnityEngine.Advertisements { }
namespace UnityEngine.Video { }
namespace UnityEngine.EventSystems { }
namespace UnityStandardAssets.ImageEffects { }
