// Stands in for the engine's TextMeshPro: a text that is kept, not drawn.
using UnityEngine;

namespace TMPro
{
    /// <summary>
    /// A UI text.
    /// </summary>
    public class TextMeshProUGUI : Component
    {
        public string text;
    }
}
