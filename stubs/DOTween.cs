// Stand-in for DOTween (DG.Tweening), written from the scripts' calls: tweens run on the engine's
// frames in scaled time, take their start value when they start, ease out (quadratic, DOTween's
// default) to their end value, and a sequence plays its appended tweens one after another.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease
    {
        OutQuad
    }

    public class Tween
    {
        internal float duration;
        internal Func<Action<float>> start;
        Action<float> set;
        float elapsed;

        /// <summary>
        /// Advances by dt; gives back the time left over once the tween has ended, and a negative
        /// number while it runs.
        /// </summary>
        internal virtual float Step(float dt)
        {
            if (set == null)
                set = start();
            elapsed += dt;
            float t = duration > 0f ? Math.Min(elapsed / duration, 1f) : 1f;
            set(t * (2f - t));
            return elapsed - duration;
        }
    }

    public class Tweener : Tween
    {
    }

    public class Sequence : Tween
    {
        readonly List<Tween> tweens = new List<Tween>();
        int current;

        public Sequence Append(Tween tween)
        {
            DOTween.playing.Remove(tween);
            tweens.Add(tween);
            return this;
        }

        // Sequences play as soon as they are made, as DOTween's do by default.
        public void Play() { }

        internal override float Step(float dt)
        {
            for (; current < tweens.Count; current++)
            {
                dt = tweens[current].Step(dt);
                if (dt < 0f)
                    return dt;
            }
            return dt;
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> playing = new List<Tween>();
        static TweenRunner runner;

        public static Sequence Sequence() { return Add(new Sequence()); }

        internal static T Add<T>(T tween) where T : Tween
        {
            if (runner == null)
            {
                playing.Clear();
                GameObject gameObject = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(gameObject);
                runner = gameObject.AddComponent<TweenRunner>();
            }
            playing.Add(tween);
            return tween;
        }
    }

    class TweenRunner : MonoBehaviour
    {
        void Update()
        {
            foreach (Tween tween in DOTween.playing.ToArray())
            {
                if (tween.Step(Time.deltaTime) >= 0f)
                    DOTween.playing.Remove(tween);
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return To(duration, () => { Vector3 from = target.localScale; return t => target.localScale = from * (1f - t) + endValue * t; });
        }

        /// <summary>
        /// Swings around the start scale, vibrato half-swings in all, smaller each time, and ends on it.
        /// </summary>
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato)
        {
            return To(duration, () => { Vector3 from = target.localScale; return t => target.localScale = from + punch * ((float)Math.Sin(t * vibrato * Math.PI) * (1f - t)); });
        }

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return To(duration, () => { Vector2 from = target.anchoredPosition; return t => target.anchoredPosition = from * (1f - t) + endValue * t; });
        }

        public static T SetEase<T>(this T tween, Ease ease) where T : Tween { return tween; }

        static Tweener To(float duration, Func<Action<float>> start)
        {
            return DOTween.Add(new Tweener { duration = duration, start = start });
        }
    }
}
