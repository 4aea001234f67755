// Stand-in for Unity's UI components (Text, Image, InputField, Outline): they keep what the
// scripts set and draw nothing; the host reads them to show the player what is on screen.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = string.Empty;
        public int fontSize { get; set; } = 14;
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Outline : Behaviour
    {
        public Color effectColor { get; set; }
    }

    /// <summary>Setting text raises onValueChanged, as Unity's field does; the host raises
    /// onEndEdit when the player leaves the field.</summary>
    public class InputField : Behaviour
    {
        string value = string.Empty;
        public readonly UnityEvent<string> onValueChanged = new UnityEvent<string>();
        public readonly UnityEvent<string> onEndEdit = new UnityEvent<string>();

        public string text
        {
            get => value;
            set
            {
                string v = value ?? string.Empty;
                if (v == this.value) return;
                this.value = v;
                onValueChanged.Invoke(v);
            }
        }
    }
}
