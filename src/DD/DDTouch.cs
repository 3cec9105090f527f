using UnityEngine;

namespace DD
{
    /// <summary>
    /// One touch of one finger (or of the mouse), as DDTouchSingle hands it on.
    /// </summary>
    public class DDTouch
    {
        /// <summary>
        /// Began, Moved (also while held still) or Ended.
        /// </summary>
        public TouchPhase Phase;

        /// <summary>
        /// Where the finger is, in screen pixels.
        /// </summary>
        public Vector3 Position;
    }
}
