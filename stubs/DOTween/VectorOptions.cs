// Replaces the DOTween tweening library (namespace DG.Tweening.Plugins.Options) for this
// project: the options of the tweens that move a position.
using UnityEngine;

namespace DG.Tweening.Plugins.Options
{
    /// <summary>
    /// Options of a position tween: with snapping on, each value it writes is rounded to whole
    /// units.
    /// </summary>
    public struct VectorOptions
    {
        /// <summary>
        /// Round the written values to whole units.
        /// </summary>
        public bool snapping;

        /// <summary>
        /// Returns aValue, rounded to whole units when snapping is on.
        /// </summary>
        public Vector3 Apply(Vector3 aValue)
        {
            if (!snapping)
            {
                return aValue;
            }
            return new Vector3((float)System.Math.Round(aValue.x), (float)System.Math.Round(aValue.y), (float)System.Math.Round(aValue.z));
        }
    }
}
