using UnityEngine;

namespace DD
{
    /// <summary>
    /// Gives the screen position of its object.
    /// </summary>
    public class DDPosition : MonoBehaviour
    {
        /// <summary>
        /// The object's screen position divided by 100.
        /// </summary>
        public Vector3 GetComputePositionDivice100()
        {
            return transform.position / 100f;
        }
    }
}
