// Stand-in for Unity's UI module (namespace UnityEngine.UI): the parts that the game scripts set.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public float fillAmount;
    }

    public class CanvasScaler : Behaviour
    {
    }

    public class GraphicRaycaster : Behaviour
    {
    }
}
