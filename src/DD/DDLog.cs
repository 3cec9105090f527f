using UnityEngine;

namespace DD
{
    /// <summary>
    /// The game's log.
    /// </summary>
    public static class DDLog
    {
        /// <summary>
        /// Logs the values, separated by spaces.
        /// </summary>
        public static void Log(params object[] aValues)
        {
            Debug.Log(string.Join(" ", aValues));
        }
    }
}
