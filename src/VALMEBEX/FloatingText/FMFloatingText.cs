/*
 * Shows one pooled text label. Set copies a FloatingTextInfo onto the TMP text, resets the inner
 * container and can start a DOTween hit pop. Update drifts the container upward and deactivates
 * the object once its lifetime passes. The container moves in local space, so its motion stacks on
 * the spawn position set on the root transform.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;

namespace VALMEBEX.FloatingText
{
    public class FMFloatingText : MonoBehaviour
    {
        [SerializeField] private Transform container;
        [SerializeField] private TMP_Text tmpText;
        private float disableTime;
        private float speed;
        private Sequence animationSequence;


        private void Update()
        {
            if (Time.time > disableTime)
            {
                Disable();
            }

            container.localPosition += Vector3.up * speed * Time.deltaTime;
        }

        public void Set(FloatingTextInfo info, bool hitAnimation)
        {
            // A reused object can keep the last animation's offset and zero scale, so both are
            // reset first.
            container.localPosition = Vector3.zero;
            container.localScale = Vector3.one;

            disableTime = Time.time + info.Lifetime;

            tmpText.text = info.Text;
            tmpText.color = info.Color;
            tmpText.fontSize = info.Size;

            transform.position = info.Position;
            speed = info.Speed;

            if (animationSequence != null && animationSequence.IsActive())
            {
                // Killing the old sequence stops it from tweening the container during the new
                // animation.
                animationSequence.Kill();
            }

            if (hitAnimation)
            {
                animationSequence = DOTween.Sequence();
                // Timeline: snap up, shift sideways and grow to 1.3 within 0.01 s, swell to 1.8 by
                // 0.21 s, drop back to 1.3 by 0.31 s, then shrink to zero by 0.61 s while Y eases
                // to -0.1 until 1.31 s.
                animationSequence.Append(container.DOLocalMoveY(0.5f, 0.01f));
                animationSequence.Join(container.DOLocalMoveX(Random.Range(-0.4f, 0.4f), 0.01f));
                animationSequence.Join(container.DOScale(1.3f, 0.01f));
                animationSequence.Append(container.DOScale(1.8f, 0.2f));
                animationSequence.Append(container.DOScale(1.3f, 0.1f));
                animationSequence.Append(container.DOScale(0f, 0.3f));
                animationSequence.Join(container.DOLocalMoveY(-0.1f, 1));
            }
        }

        private void OnDestroy()
        {
            if (animationSequence != null && animationSequence.IsActive())
            {
                animationSequence.Kill();
            }
        }

        private void Disable()
        {
            gameObject.SetActive(false);
        }
    }
}
