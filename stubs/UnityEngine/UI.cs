// A plain stand-in for Unity's UI controls, not a rebuild: each holds what it shows.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class InputField : Component
    {
        public string text = "";
    }

    public class Dropdown : Component
    {
        public UnityEvent<int> onValueChanged = new UnityEvent<int>();
        int selected;

        // Setting a new value invokes onValueChanged with it.
        public int value
        {
            get { return selected; }
            set
            {
                if (value == selected)
                    return;
                selected = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}
