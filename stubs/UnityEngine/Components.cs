// Stand-in for the Unity engine, written from what the game's scripts call: animation, rendering and UI components.
// Nothing is drawn: there is no renderer, only the values that the scripts set.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var value) && value;
    }

    public class Canvas : Behaviour { }

    public class SpriteRenderer : Behaviour { }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1;
        public float fillAmount
        {
            get => fill;
            set => fill = value < 0 ? 0 : value > 1 ? 1 : value;
        }
    }

    public class Text : Behaviour
    {
        public string text = "";
        public Color color;
    }

    // For the host: what the button calls when it is clicked.
    public class Button : Behaviour
    {
        public System.Action onClick;
    }
}

namespace UnityEngine.Windows
{
    // Gemas.cs has `using UnityEngine.Windows;` and calls nothing in it.
    internal static class Namespace { }
}
