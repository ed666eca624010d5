/*
 * Describes one floating text; any property left unset keeps its default, such as white text, a
 * one-second lifetime and size 4.
 */
using UnityEngine;

namespace VALMEBEX.FloatingText
{
    public class FloatingTextInfo
    {
        public Color Color { get; set; } = Color.white;
        public float Lifetime { get; set; } = 1;
        public Vector2 Position { get; set; } = Vector2.zero;
        public float Speed { get; set; } = 2;
        public string Text { get; set; } = "Undefined";
        public int Size { get; set; } = 4;
    }
}
