// Stand-in for the ad network the game's framework wraps (DD.DDAd, rewarded video ads). It never
// fills: every rewarded ad reports it was not watched, so no reward is given.
using System;

namespace DD
{
    /// <summary>
    /// The ad network.
    /// </summary>
    public class DDAd
    {
        /// <summary>
        /// The one ad network.
        /// </summary>
        public static readonly DDAd sInstance = new DDAd();

        /// <summary>
        /// The switch only a test's own call sets: while true, every rewarded ad reports it was
        /// watched to the end.
        /// </summary>
        public bool pIsWatchedForTest;

        /// <summary>
        /// Shows a rewarded ad; aOnDone gets whether it was watched to the end.
        /// </summary>
        public void RewardAdShow(Action<bool> aOnDone)
        {
            aOnDone(pIsWatchedForTest);
        }
    }
}
