// Replaces the DOTween tweening library (namespace DG.Tweening.Plugins.Core.PathCore) for this
// project: the path a DOLocalPath tween follows.
using UnityEngine;

namespace DG.Tweening.Plugins.Core.PathCore
{
    /// <summary>
    /// A linear path through a list of points, walked at even speed: a fraction of the way
    /// is that fraction of its whole length.
    /// </summary>
    public class Path
    {
        private Vector3[] mPoints;
        // mLengths[i] is the length of the path from the first point to point i.
        private float[] mLengths;

        /// <summary>
        /// A path from aPoints[0] through each following point in turn.
        /// </summary>
        public Path(Vector3[] aPoints)
        {
            mPoints = aPoints;
            mLengths = new float[aPoints.Length];
            for (int i = 1; i < aPoints.Length; i++)
            {
                mLengths[i] = mLengths[i - 1] + Vector3.Distance(aPoints[i - 1], aPoints[i]);
            }
        }

        /// <summary>
        /// The point aPercentage (0 to 1) of the way along the path.
        /// </summary>
        public Vector3 GetPoint(float aPercentage)
        {
            int last = mPoints.Length - 1;
            float distance = aPercentage * mLengths[last];
            for (int i = 1; i <= last; i++)
            {
                float segment = mLengths[i] - mLengths[i - 1];
                if (distance <= mLengths[i] || i == last)
                {
                    if (segment <= 0f)
                    {
                        return mPoints[i];
                    }
                    float t = (distance - mLengths[i - 1]) / segment;
                    return mPoints[i - 1] + (mPoints[i] - mPoints[i - 1]) * t;
                }
            }
            return mPoints[last];
        }
    }
}
