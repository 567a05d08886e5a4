// Stand-in for DOTween (DG.Tweening): not part of the game. A tween moves its value each frame from
// start to end over its duration, in a straight line, and then runs OnComplete.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        Linear
    }

    public class Tweener
    {
        private static List<Tweener> running = new List<Tweener>();
        private UnityEngine.Object target;
        private float duration;
        private float elapsed;
        private Action<float> apply;
        private TweenCallback onComplete;
        private bool done;

        internal Tweener(UnityEngine.Object target, float duration, Action<float> apply)
        {
            this.target = target;
            this.duration = duration;
            this.apply = apply;
            running.Add(this);
        }

        public Tweener OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }

        /// <summary>
        /// The ease is ignored, so every tween moves linearly; DOTween applies the chosen ease and
        /// uses OutQuad when none is set.
        /// </summary>
        public Tweener SetEase(Ease ease)
        {
            return this;
        }

        /// <summary>Jumps to the end at once.</summary>
        public void Complete()
        {
            if (done)
            {
                return;
            }
            done = true;
            running.Remove(this);
            apply(1);
            onComplete?.Invoke();
        }

        internal static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * t;
        }

        internal static void StepAll(float dt)
        {
            foreach (Tweener t in running.ToArray())
            {
                if (t.target == null)
                {
                    running.Remove(t);
                    continue;
                }
                t.elapsed += dt;
                if (t.elapsed >= t.duration - 1e-4f)
                {
                    t.Complete();
                }
                else if (!t.done)
                {
                    t.apply(t.elapsed / t.duration);
                }
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            float start = target.localPosition.y;
            return new Tweener(target, duration, t => target.localPosition = new Vector3(target.localPosition.x, Tweener.Lerp(start, endValue, t), target.localPosition.z));
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.localScale;
            return new Tweener(target, duration, t => target.localScale = start + (endValue - start) * t);
        }

        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration)
        {
            float start = target.anchoredPosition.y;
            return new Tweener(target, duration, t => target.anchoredPosition = new Vector2(target.anchoredPosition.x, Tweener.Lerp(start, endValue, t)));
        }

        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            float start = target.color.a;
            return new Tweener(target, duration, t => target.color = new Color(target.color.r, target.color.g, target.color.b, Tweener.Lerp(start, endValue, t)));
        }

        /// <summary>Types the text out, one more character as time goes.</summary>
        public static Tweener DOText(this Text target, string endValue, float duration)
        {
            return new Tweener(target, duration, t => target.text = endValue.Substring(0, (int)(endValue.Length * t)));
        }
    }

    public static class DOTweenModuleSprite
    {
        public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration)
        {
            Color start = target.color;
            return new Tweener(target, duration, t => target.color = new Color(Tweener.Lerp(start.r, endValue.r, t), Tweener.Lerp(start.g, endValue.g, t), Tweener.Lerp(start.b, endValue.b, t), Tweener.Lerp(start.a, endValue.a, t)));
        }
    }
}
