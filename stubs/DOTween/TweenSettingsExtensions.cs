// Replaces the DOTween tweening library (namespace DG.Tweening) for this project: the settings
// chained on a tween.
namespace DG.Tweening
{
    /// <summary>
    /// Settings of a tween, chained on it where it is made; each returns the tween.
    /// </summary>
    public static class TweenSettingsExtensions
    {
        /// <summary>
        /// Gives the tween the id that DOTween.Kill, Pause and Play find it by.
        /// </summary>
        public static T SetId<T>(this T aTween, int aId) where T : Tween
        {
            aTween.mId = aId;
            return aTween;
        }

        /// <summary>
        /// Invokes aAction once, when the tween's last loop ends (never for a tween that loops
        /// for ever, or is killed first).
        /// </summary>
        public static T OnComplete<T>(this T aTween, TweenCallback aAction) where T : Tween
        {
            aTween.mOnComplete = aAction;
            return aTween;
        }

        /// <summary>
        /// Waits aDelay seconds before the tween starts.
        /// </summary>
        public static T SetDelay<T>(this T aTween, float aDelay) where T : Tween
        {
            aTween.mDelayLeft = aDelay;
            return aTween;
        }

        /// <summary>
        /// Plays the tween with the ease aEase.
        /// </summary>
        public static T SetEase<T>(this T aTween, Ease aEase) where T : Tween
        {
            aTween.mEase = aEase;
            return aTween;
        }

        /// <summary>
        /// Plays the tween with the ease aEase; aAmplitude is the overshoot of the Back eases.
        /// aPeriod is for elastic eases, which are not used.
        /// </summary>
        public static T SetEase<T>(this T aTween, Ease aEase, float aAmplitude, float aPeriod) where T : Tween
        {
            aTween.mEase = aEase;
            aTween.mOvershoot = aAmplitude;
            return aTween;
        }

        /// <summary>
        /// Plays the tween aLoops times, each from the start over again; -1 loops for ever.
        /// </summary>
        public static T SetLoops<T>(this T aTween, int aLoops) where T : Tween
        {
            return SetLoops(aTween, aLoops, LoopType.Restart);
        }

        /// <summary>
        /// Plays the tween aLoops times, looping as aLoopType says; -1 loops for ever.
        /// </summary>
        public static T SetLoops<T>(this T aTween, int aLoops, LoopType aLoopType) where T : Tween
        {
            aTween.mLoops = aLoops < 0 ? -1 : System.Math.Max(aLoops, 1);
            aTween.mLoopType = aLoopType;
            return aTween;
        }
    }
}
