using UnityEngine;

namespace DD
{
    /// <summary>
    /// Screen-shape helpers.
    /// </summary>
    public static class DDPositionCenter
    {
        /// <summary>
        /// Screen width over height: below 1 is portrait.
        /// </summary>
        public static float GetScreenAspect1()
        {
            return Screen.width * 1f / Screen.height;
        }
    }
}
