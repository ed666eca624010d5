// Stand-in for DOTween: tweens are made and killed but never played.
using UnityEngine;

namespace DG.Tweening
{
    public class Tween
    {
        private bool killed;
        public bool IsActive() => !killed;
        public void Kill() => killed = true;
    }

    public class Sequence : Tween
    {
        /// <summary>
        /// Ignores the given tween, unlike DOTween, which adds it to the sequence.
        /// </summary>
        public Sequence Append(Tween tween) => this;
        public Sequence Join(Tween tween) => this;
    }

    public static class DOTween
    {
        public static Sequence Sequence() => new Sequence();
    }

    public static class ShortcutExtensions
    {
        public static Tween DOLocalMoveX(this Transform target, float endValue, float duration) => new Tween();
        public static Tween DOLocalMoveY(this Transform target, float endValue, float duration) => new Tween();
        public static Tween DOScale(this Transform target, float endValue, float duration) => new Tween();
    }
}
