// Stand-in for TextMeshPro: a label that holds its text, color and size and draws nothing.
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : MonoBehaviour
    {
        public string text;
        public Color color;
        public float fontSize;
    }
}
