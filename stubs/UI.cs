// Stand-in for the Unity engine's UI, events, scene management and TextMesh Pro, with only the members src/ calls.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> calls = new List<UnityAction>();

        public void AddListener(UnityAction call) => calls.Add(call);

        public void Invoke() => calls.ForEach(call => call());
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) => calls.Add(call);

        public void Invoke(T0 arg0) => calls.ForEach(call => call(arg0));
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    /// <summary>
    /// Nothing here turns a mouse click into onClick; only Invoke fires it, whereas Unity's Button
    /// reacts to pointer clicks.
    /// </summary>
    public class Button : Component
    {
        public UnityEvent onClick { get; } = new UnityEvent();
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Slider : Component
    {
        float m_Value, m_MaxValue = 1;
        /// <summary>
        /// Setting minValue here does not re-clamp value, while Unity's setter does.
        /// </summary>
        public float minValue;
        public UnityEvent<float> onValueChanged { get; } = new UnityEvent<float>();

        public float maxValue
        {
            get => m_MaxValue;
            set
            {
                m_MaxValue = value;
                this.value = m_Value;
            }
        }

        // Clamped to the range; a change fires onValueChanged.
        public float value
        {
            get => m_Value;
            set
            {
                float clamped = System.Math.Clamp(value, minValue, m_MaxValue);
                if (clamped == m_Value)
                    return;
                m_Value = clamped;
                onValueChanged.Invoke(clamped);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.sceneIndex };

        // Carried out at the end of the frame.
        public static void LoadScene(int sceneBuildIndex) => Engine.loadIndex = sceneBuildIndex;
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        public string text;
    }
}
