// Stand-in for the phone's vibrator the game's framework wraps (DD.DDVibrator). It only records
// each request.
using System.Collections.Generic;

namespace DD
{
    /// <summary>
    /// The phone's vibrator.
    /// </summary>
    public static class DDVibrator
    {
        /// <summary>
        /// Every request so far, in milliseconds, oldest first.
        /// </summary>
        public static readonly List<int> sRequests = new List<int>();

        /// <summary>
        /// Asks for a vibration of aMilliseconds.
        /// </summary>
        public static void Vibrate毫秒(int aMilliseconds)
        {
            sRequests.Add(aMilliseconds);
        }
    }
}
