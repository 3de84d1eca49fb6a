// Stand-in for DOTween (namespace DG.Tweening), which no package registry serves: the tweens the
// game calls, advanced with the engine's frames in scaled game time.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease { OutQuad, Linear, OutBounce, InOutBack }

    public enum RotateMode { Fast, WorldAxisAdd }

    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();

        internal static Tween Add(Tween tween)
        {
            tweens.Add(tween);
            return tween;
        }

        internal static void Clear() => tweens.Clear();

        /// <summary>Stops every tween of that transform.</summary>
        internal static int Pause(Transform target)
        {
            var mine = tweens.Where(t => t.target == target).ToList();
            mine.ForEach(t => t.paused = true);
            return mine.Count;
        }

        /// <summary>Ends every tween at once, without its callbacks.</summary>
        public static int KillAll()
        {
            int count = tweens.Count;
            tweens.ForEach(t => t.paused = true);
            tweens.Clear();
            return count;
        }

        internal static void Step(float deltaTime)
        {
            foreach (var t in tweens.ToList())
            {
                if (t.target.destroyed || t.target.gameObject.destroyed) tweens.Remove(t);
                else if (!t.paused && t.Step(deltaTime)) tweens.Remove(t);
            }
        }
    }

    public class Tween
    {
        internal readonly Component target;
        internal bool paused;
        readonly Func<Vector3> get;
        readonly Action<Vector3> set;
        readonly Func<Vector3, Vector3> endFrom;
        readonly float duration;
        float jumpPower;
        int jumps;
        float delay;
        double elapsed;
        bool started;
        Ease ease = Ease.OutQuad;
        TweenCallback onStart, onComplete;
        Vector3 from, to;

        internal Tween(Component target, Func<Vector3> get, Action<Vector3> set, Func<Vector3, Vector3> endFrom, float duration)
        {
            this.target = target;
            this.get = get;
            this.set = set;
            this.endFrom = endFrom;
            this.duration = duration;
        }

        internal Tween Jump(float power, int count)
        {
            jumpPower = power;
            jumps = count;
            return this;
        }

        public Tween SetDelay(float seconds) { delay = seconds; return this; }
        public Tween SetEase(Ease value) { ease = value; return this; }
        public Tween OnStart(TweenCallback callback) { onStart = callback; return this; }
        public Tween OnComplete(TweenCallback callback) { onComplete = callback; return this; }

        /// <summary>Advances the tween; true once it has ended.</summary>
        internal bool Step(float deltaTime)
        {
            elapsed += deltaTime;
            if (elapsed < delay - 1e-4) return false;
            if (!started)
            {
                started = true;
                from = get();
                to = endFrom(from);
                Run(onStart);
            }
            float t = duration <= 0f ? 1f : (float)Math.Min(1.0, (elapsed - delay) / duration);
            if (t >= 1f - 1e-4f)
            {
                set(to);
                Run(onComplete);
                return true;
            }
            var value = from + (to - from) * Eased(t);
            if (jumps > 0) value.y += jumpPower * Math.Abs((float)Math.Sin(Math.PI * jumps * t));
            set(value);
            return false;
        }

        static void Run(TweenCallback callback)
        {
            try
            {
                callback?.Invoke();
            }
            catch (Exception e)
            {
                Engine.Report(e);
            }
        }

        float Eased(float t)
        {
            switch (ease)
            {
                case Ease.Linear:
                    return t;
                case Ease.OutBounce:
                    if (t < 1f / 2.75f) return 7.5625f * t * t;
                    if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
                    if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
                    t -= 2.625f / 2.75f;
                    return 7.5625f * t * t + 0.984375f;
                case Ease.InOutBack:
                    const float s = 1.70158f * 1.525f;
                    if (t < 0.5f) return (2f * t) * (2f * t) * ((s + 1f) * 2f * t - s) / 2f;
                    float u = 2f * t - 2f;
                    return (u * u * ((s + 1f) * u + s) + 2f) / 2f;
                default:
                    return t * (2f - t);
            }
        }
    }

    public static class ShortcutExtensions
    {
        static Tween Move(Transform t, Func<Vector3, Vector3> endFrom, float duration)
            => DOTween.Add(new Tween(t, () => t.position, v => t.position = v, endFrom, duration));

        /// <summary>
        /// This stub ignores snapping, here and in the other movers. In DOTween, snapping set to
        /// true rounds the tweened values to whole numbers.
        /// </summary>
        public static Tween DOMove(this Transform t, Vector3 endValue, float duration, bool snapping = false)
            => Move(t, _ => endValue, duration);

        public static Tween DOMoveX(this Transform t, float endValue, float duration, bool snapping = false)
            => Move(t, v => new Vector3(endValue, v.y, v.z), duration);

        public static Tween DOMoveY(this Transform t, float endValue, float duration, bool snapping = false)
            => Move(t, v => new Vector3(v.x, endValue, v.z), duration);

        public static Tween DOJump(this Transform t, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
            => Move(t, _ => endValue, duration).Jump(jumpPower, numJumps);

        public static Tween DOLocalJump(this Transform t, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
            => DOTween.Add(new Tween(t, () => t.localPosition, v => t.localPosition = v, _ => endValue, duration)).Jump(jumpPower, numJumps);

        public static Tween DOScale(this Transform t, Vector3 endValue, float duration)
            => DOTween.Add(new Tween(t, () => t.localScale, v => t.localScale = v, _ => endValue, duration));

        public static Tween DOScaleX(this Transform t, float endValue, float duration)
            => DOTween.Add(new Tween(t, () => t.localScale, v => t.localScale = v, v => new Vector3(endValue, v.y, v.z), duration));

        /// <summary>
        /// This stub interpolates each Euler angle straight from start to end, so under
        /// RotateMode.Fast a turn from 350 to 10 degrees goes back through 340 degrees. DOTween's
        /// Fast mode takes the shorter 20-degree way.
        /// </summary>
        public static Tween DORotate(this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
            => DOTween.Add(new Tween(t, () => t.eulerAngles, v => t.eulerAngles = v, v => mode == RotateMode.WorldAxisAdd ? v + endValue : endValue, duration));

        public static int DOPause(this Transform t) => DOTween.Pause(t);

        public static Tween DOFade(this SpriteRenderer r, float endValue, float duration)
            => DOTween.Add(new Tween(r, () => new Vector3(r.color.a, 0f), v => r.color = new Color(r.color.r, r.color.g, r.color.b, v.x), _ => new Vector3(endValue, 0f), duration));
    }
}
