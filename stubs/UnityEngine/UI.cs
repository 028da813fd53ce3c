// Stand-in for Unity's UI package: labels, images, the name field and the gender toggles.
// Label texts are printed by the host once a command settles; the others print when set.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; }
    }

    public class Image : Component
    {
        Sprite shown;

        public Sprite sprite
        {
            get => shown;
            set
            {
                shown = value;
                Engine.Show(gameObject.name, value == null ? "picture none"
                    : "picture " + value.name + " " + value.rect.width + "x" + value.rect.height);
            }
        }
    }

    public class InputField : Component
    {
        string typed;

        public string text
        {
            get => typed;
            set
            {
                typed = value;
                Engine.Show(gameObject.name, "text \"" + value + "\"");
            }
        }
    }

    public class Toggle : Component
    {
        bool on;

        public bool isOn
        {
            get => on;
            set
            {
                on = value;
                Engine.Show(gameObject.name, value ? "on" : "off");
            }
        }
    }
}
