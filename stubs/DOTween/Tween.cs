// Replaces the DOTween tweening library (namespace DG.Tweening) for this project: a tween and
// how it plays over the frame loop.
using System;

namespace DG.Tweening
{
    /// <summary>
    /// One animation of a value from the value it has when the tween starts (after its delay)
    /// to an end value over a duration, with an ease, loops, an id and an OnComplete callback.
    /// It is played by DOTween on every frame, and killed once it completes.
    /// </summary>
    public abstract class Tween
    {
        internal object mId;
        internal float mDuration;
        internal float mDelayLeft;
        // Number of loops; -1 loops for ever.
        internal int mLoops = 1;
        internal LoopType mLoopType = LoopType.Restart;
        internal Ease mEase = Ease.OutQuad;
        // The overshoot of the Back eases.
        internal float mOvershoot = 1.70158f;
        internal TweenCallback mOnComplete;
        internal bool mIsPlaying = true;
        internal bool mIsKilled;

        // The object the tween animates: once it is destroyed the tween stops.
        private UnityEngine.Object mTarget;
        private bool mHasTarget;
        // Reads the start values; Apply writes the value at an eased fraction of the way.
        private Action mStartup;
        private Action<float> mApply;
        private bool mIsStarted;
        // Time played since the delay ended.
        private float mElapsed;

        internal Tween(UnityEngine.Object aTarget, float aDuration, Action aStartup, Action<float> aApply)
        {
            mTarget = aTarget;
            mHasTarget = (object)aTarget != null;
            mDuration = aDuration;
            mStartup = aStartup;
            mApply = aApply;
            DOTween.Add(this);
        }

        /// <summary>
        /// Plays the tween on by aDeltaTime seconds; invokes OnComplete and kills it when its
        /// last loop ends.
        /// </summary>
        internal void Update(float aDeltaTime)
        {
            if (mHasTarget && mTarget == null)
            {
                DOTween.Remove(this);
                return;
            }
            if (!mIsPlaying)
            {
                return;
            }
            if (mDelayLeft > 0f)
            {
                mDelayLeft -= aDeltaTime;
                if (mDelayLeft > 0f)
                {
                    return;
                }
                aDeltaTime = -mDelayLeft;
                mDelayLeft = 0f;
            }
            Start();
            mElapsed += aDeltaTime;
            if (mLoops >= 0 && mElapsed >= mDuration * mLoops)
            {
                Complete();
                return;
            }
            if (mDuration <= 0f)
            {
                // A zero-length tween that loops for ever just sits at its end.
                ApplyAt(0, 1f);
                return;
            }
            int loop = (int)Math.Floor(mElapsed / mDuration);
            ApplyAt(loop, (mElapsed - loop * mDuration) / mDuration);
        }

        /// <summary>
        /// Puts the value where the last loop ends, kills the tween and invokes OnComplete.
        /// </summary>
        internal void Complete()
        {
            Start();
            ApplyAt(mLoops - 1, 1f);
            DOTween.Remove(this);
            if (mOnComplete != null)
            {
                mOnComplete();
            }
        }

        private void Start()
        {
            if (!mIsStarted)
            {
                mIsStarted = true;
                mStartup();
            }
        }

        // Writes the value at fraction aTime of loop aLoop; a Yoyo loop of odd index plays back.
        private void ApplyAt(int aLoop, float aTime)
        {
            if (mLoopType == LoopType.Yoyo && aLoop % 2 == 1)
            {
                aTime = 1f - aTime;
            }
            mApply(Evaluate(mEase, aTime, mOvershoot));
        }

        /// <summary>
        /// The fraction of the way from start to end value at fraction aTime of the duration.
        /// </summary>
        internal static float Evaluate(Ease aEase, float aTime, float aOvershoot)
        {
            float t;
            switch (aEase)
            {
                case Ease.Linear:
                    return aTime;
                case Ease.OutBack:
                    t = aTime - 1f;
                    return t * t * ((aOvershoot + 1f) * t + aOvershoot) + 1f;
                case Ease.InOutBack:
                    float s = aOvershoot * 1.525f;
                    t = aTime * 2f;
                    if (t < 1f)
                    {
                        return 0.5f * t * t * ((s + 1f) * t - s);
                    }
                    t -= 2f;
                    return 0.5f * (t * t * ((s + 1f) * t + s) + 2f);
                case Ease.OutExpo:
                    return aTime >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * aTime);
                default:
                    return aTime * (2f - aTime);
            }
        }
    }

    /// <summary>
    /// A tween of one value, as every shortcut and DOTween.To returns.
    /// </summary>
    public sealed class Tweener : Tween
    {
        internal Tweener(UnityEngine.Object aTarget, float aDuration, Action aStartup, Action<float> aApply)
            : base(aTarget, aDuration, aStartup, aApply)
        {
        }
    }
}
