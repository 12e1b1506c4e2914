// Stand-in for DOTween (DG.Tweening): DOMove, DORotateQuaternion and DOScale on a Transform, stepped
// once a frame by a hidden runner. Written from the game's callers, not from the makers' code.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public class Tween
    {
        internal Transform target;
        internal float duration;
        internal float elapsed;
        internal System.Action<float> apply;
    }

    public static class ShortcutExtensions
    {
        public static Tween DOMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 from = target.position;
            // Progress goes linearly from start to end value here, unlike DOTween, whose default
            // ease is OutQuad, so real tweens move fastest at the start and slow toward the end.
            return Start(target, duration, t => target.position = Vector3.Lerp(from, endValue, t));
        }

        public static Tween DORotateQuaternion(this Transform target, Quaternion endValue, float duration)
        {
            Quaternion from = target.rotation;
            return Start(target, duration, t => target.rotation = Quaternion.Slerp(from, endValue, t));
        }

        public static Tween DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 from = target.localScale;
            return Start(target, duration, t => target.localScale = Vector3.Lerp(from, endValue, t));
        }

        private static Tween Start(Transform target, float duration, System.Action<float> apply)
        {
            Tween tween = new Tween();
            tween.target = target;
            tween.duration = duration;
            tween.apply = apply;
            if (duration <= 0f)
            {
                apply(1f);
                return tween;
            }
            TweenRunner.Add(tween);
            return tween;
        }
    }

    // Lives on a DontDestroyOnLoad object made on first use (again if the old one was destroyed).
    internal class TweenRunner : MonoBehaviour
    {
        private static TweenRunner instance;
        private readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween tween)
        {
            if (instance == null)
            {
                GameObject holder = new GameObject("[DOTween]");
                DontDestroyOnLoad(holder);
                instance = holder.AddComponent<TweenRunner>();
            }
            instance.tweens.Add(tween);
        }

        private void Update()
        {
            for (int i = 0; i < tweens.Count; i++)
            {
                Tween tween = tweens[i];
                if (tween.target == null)
                {
                    tween.elapsed = tween.duration;
                    continue;
                }
                tween.elapsed = Mathf.Min(tween.elapsed + Time.deltaTime, tween.duration);
                tween.apply(tween.elapsed / tween.duration);
            }
            tweens.RemoveAll(t => t.elapsed >= t.duration);
        }
    }
}
