// Stand-in for the DOTween tweening plugin (DG.Tweening): DOTween.To, DOScale and DOJumpUI tweens, moved linearly (no easing) from their value at creation to the end value over their duration, advanced every frame by a hidden runner component.
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening.Core;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<T>();
    public delegate void DOSetter<T>(T pNewValue);
}

namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>
    /// Unlike DOTween's Tween, this one has no Kill, OnComplete, SetEase or other controls, so a
    /// tween always runs to its end and cannot be stopped.
    /// </summary>
    public class Tween
    {
        internal float duration;
        internal float elapsed;
        internal Action<float> apply;

        /// <summary>
        /// Moves the tween on by deltaTime; true once it reached its end.
        /// </summary>
        internal bool Advance(float deltaTime)
        {
            elapsed += deltaTime;
            // Progress is elapsed time over duration taken linearly, with no easing, whereas
            // DOTween shapes it with an ease that is OutQuad unless changed.
            float t = duration <= 0 ? 1f : Math.Min(1f, elapsed / duration);
            apply(t);
            return t >= 1f;
        }
    }

    public class Tweener : Tween
    {
    }

    public class DOTween
    {
        private static readonly List<Tween> tweens = new List<Tween>();
        private static DOTweenRunner runner;

        public static Tweener To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
        {
            Vector2 from = getter();
            return Play(new Tweener(), duration, t => setter(Lerp(from, endValue, t)));
        }

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            Vector3 from = getter();
            return Play(new Tweener(), duration, t => setter(Lerp(from, endValue, t)));
        }

        internal static Vector2 Lerp(Vector2 from, Vector2 to, float t)
        {
            return new Vector2(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t);
        }

        internal static Vector3 Lerp(Vector3 from, Vector3 to, float t)
        {
            return new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
        }

        internal static T Play<T>(T tween, float duration, Action<float> apply) where T : Tween
        {
            tween.duration = duration;
            tween.apply = apply;
            tweens.Add(tween);
            if (runner == null)
            {
                GameObject go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<DOTweenRunner>();
            }
            return tween;
        }

        internal static void Update(float deltaTime)
        {
            foreach (Tween tween in tweens.ToArray())
            {
                if (tween.Advance(deltaTime))
                    tweens.Remove(tween);
            }
        }
    }

    internal class DOTweenRunner : MonoBehaviour
    {
        private void Update()
        {
            DOTween.Update(Time.deltaTime);
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            Vector3 from = target.localScale;
            Vector3 to = new Vector3(endValue, endValue, endValue);
            return DOTween.Play(new Tweener(), duration, t => target.localScale = DOTween.Lerp(from, to, t));
        }

        /// <summary>
        /// Moves target's anchoredPosition to endValue while it jumps numJumps times jumpPower high;
        /// snapping rounds the position to whole units.
        /// </summary>
        public static Tween DOJumpUI(this RectTransform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping)
        {
            Vector2 from = target.anchoredPosition;
            Vector2 to = new Vector2(endValue.x, endValue.y);
            return DOTween.Play(new Tweener(), duration, t =>
            {
                Vector2 position = DOTween.Lerp(from, to, t);
                float y = position.y + jumpPower * (float)Math.Abs(Math.Sin(Math.PI * numJumps * t));
                position = snapping ? new Vector2((float)Math.Round(position.x), (float)Math.Round(y)) : new Vector2(position.x, y);
                target.anchoredPosition = position;
            });
        }
    }
}
