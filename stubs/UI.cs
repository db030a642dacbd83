// Stand-in for Unity's UI (UnityEngine.UI): a slider (held between its least and greatest value), a text and an image
// that print their values as they change.
namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        float v;
        public float minValue, maxValue = 1f;
        public float value { get => v; set { v = System.Math.Clamp(value, minValue, maxValue); Host.Show(this, "", $"slider {name} {Host.Round(v)}"); } }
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
