// Stand-in for Unity's UI (UnityEngine.UI): a slider, a text and an image that print their values as they change.
namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        float v;
        public float value { get => v; set { v = value; Host.Show(this, "", $"slider {name} {Host.Round(value)}"); } }
    }

    public class Text : Behaviour
    {
        string t = "";
        public string text { get => t; set { t = value; Host.Show(this, "", $"text {name}: {value}"); } }
    }

    public class Image : Behaviour
    {
        Color c = new Color(1, 1, 1, 1);
        public Color color { get => c; set { c = value; Host.Show(this, "", $"image {name} {value}"); } }
    }
}
