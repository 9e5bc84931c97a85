// Stands in for the Unity engine: the UI controls that the scripts read and set, and the change
// listeners that the scene wires to them.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public class UnityEvent<T0>
    {
        readonly List<Action<T0>> m_Listeners = new List<Action<T0>>();

        public void AddListener(Action<T0> call)
        {
            m_Listeners.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (Action<T0> call in m_Listeners)
                call(arg0);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }

    public class Image : MonoBehaviour
    {
        public Sprite overrideSprite { get; set; }
        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
    }

    public class InputField : MonoBehaviour
    {
        public string text { get; set; } = string.Empty;
    }

    public class Button : MonoBehaviour
    {
    }

    public class Dropdown : MonoBehaviour
    {
        public class OptionData
        {
            public string text;
        }

        int m_Value;

        public List<OptionData> options = new List<OptionData>();
        public Text captionText;
        public bool interactable = true;
        public Events.UnityEvent<int> onValueChanged = new Events.UnityEvent<int>();

        /// <summary>
        /// Kept within the options (0 with none); a change shows the option's text in the caption and
        /// calls the listeners.
        /// </summary>
        public int value
        {
            get { return m_Value; }
            set
            {
                int chosen = Math.Max(0, Math.Min(value, options.Count - 1));
                if (chosen == m_Value)
                    return;
                m_Value = chosen;
                captionText.text = options[chosen].text;
                onValueChanged.Invoke(chosen);
            }
        }

        public void ClearOptions()
        {
            options.Clear();
        }
    }
}
