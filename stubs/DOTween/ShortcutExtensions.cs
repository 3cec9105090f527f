// Replaces the DOTween tweening library (namespace DG.Tweening) for this project: the tweens
// of a Transform's position, scale and rotation.
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Tweens of a Transform, started by calling them on it.
    /// </summary>
    public static class ShortcutExtensions
    {
        /// <summary>
        /// Moves the world position to aEndValue in aDuration seconds.
        /// </summary>
        public static Tweener DOMove(this Transform aTarget, Vector3 aEndValue, float aDuration, bool aSnapping = false)
        {
            VectorOptions options = new VectorOptions { snapping = aSnapping };
            Vector3 start = Vector3.zero;
            return new Tweener(aTarget, aDuration,
                () => start = aTarget.position,
                t => aTarget.position = options.Apply(start + (aEndValue - start) * t));
        }

        /// <summary>
        /// Moves the local position to aEndValue in aDuration seconds.
        /// </summary>
        public static Tweener DOLocalMove(this Transform aTarget, Vector3 aEndValue, float aDuration, bool aSnapping = false)
        {
            return LocalMove(aTarget, aEndValue, aDuration, aSnapping, true, true, true);
        }

        /// <summary>
        /// Moves the local position's x to aEndValue in aDuration seconds.
        /// </summary>
        public static Tweener DOLocalMoveX(this Transform aTarget, float aEndValue, float aDuration, bool aSnapping = false)
        {
            return LocalMove(aTarget, new Vector3(aEndValue, 0f, 0f), aDuration, aSnapping, true, false, false);
        }

        /// <summary>
        /// Moves the local position's y to aEndValue in aDuration seconds.
        /// </summary>
        public static Tweener DOLocalMoveY(this Transform aTarget, float aEndValue, float aDuration, bool aSnapping = false)
        {
            return LocalMove(aTarget, new Vector3(0f, aEndValue, 0f), aDuration, aSnapping, false, true, false);
        }

        /// <summary>
        /// Moves the local position's z to aEndValue in aDuration seconds.
        /// </summary>
        public static Tweener DOLocalMoveZ(this Transform aTarget, float aEndValue, float aDuration, bool aSnapping = false)
        {
            return LocalMove(aTarget, new Vector3(0f, 0f, aEndValue), aDuration, aSnapping, false, false, true);
        }

        /// <summary>
        /// Scales the local scale to aEndValue in aDuration seconds.
        /// </summary>
        public static Tweener DOScale(this Transform aTarget, Vector3 aEndValue, float aDuration)
        {
            return Scale(aTarget, aEndValue, aDuration, true, true, true);
        }

        /// <summary>
        /// Scales the local scale to aEndValue on every axis in aDuration seconds.
        /// </summary>
        public static Tweener DOScale(this Transform aTarget, float aEndValue, float aDuration)
        {
            return Scale(aTarget, new Vector3(aEndValue, aEndValue, aEndValue), aDuration, true, true, true);
        }

        /// <summary>
        /// Scales the local scale's x to aEndValue in aDuration seconds.
        /// </summary>
        public static Tweener DOScaleX(this Transform aTarget, float aEndValue, float aDuration)
        {
            return Scale(aTarget, new Vector3(aEndValue, 0f, 0f), aDuration, true, false, false);
        }

        /// <summary>
        /// Scales the local scale's y to aEndValue in aDuration seconds.
        /// </summary>
        public static Tweener DOScaleY(this Transform aTarget, float aEndValue, float aDuration)
        {
            return Scale(aTarget, new Vector3(0f, aEndValue, 0f), aDuration, false, true, false);
        }

        /// <summary>
        /// Scales the local scale's z to aEndValue in aDuration seconds.
        /// </summary>
        public static Tweener DOScaleZ(this Transform aTarget, float aEndValue, float aDuration)
        {
            return Scale(aTarget, new Vector3(0f, 0f, aEndValue), aDuration, false, false, true);
        }

        /// <summary>
        /// Turns the world rotation to the Euler angles aEndValue in aDuration seconds, each axis
        /// the short way round.
        /// </summary>
        public static Tweener DORotate(this Transform aTarget, Vector3 aEndValue, float aDuration, RotateMode aMode = RotateMode.Fast)
        {
            Vector3 start = Vector3.zero;
            Vector3 change = Vector3.zero;
            return new Tweener(aTarget, aDuration,
                () =>
                {
                    start = aTarget.eulerAngles;
                    change = DOTween.ShortestTurn(start, aEndValue);
                },
                t =>
                {
                    Vector3 angles = start + change * t;
                    aTarget.rotation = Quaternion.Euler(angles.x, angles.y, angles.z);
                });
        }

        /// <summary>
        /// Shakes the local position around where it starts, by up to aStrength on each axis,
        /// aVibrato times a second, ending where it started.
        /// </summary>
        public static Tweener DOShakePosition(this Transform aTarget, float aDuration, float aStrength = 1f, int aVibrato = 10, float aRandomness = 90f, bool aSnapping = false, bool aFadeOut = true)
        {
            return DOShakePosition(aTarget, aDuration, new Vector3(aStrength, aStrength, aStrength), aVibrato, aRandomness, aSnapping, aFadeOut);
        }

        /// <summary>
        /// Shakes the local position around where it starts, by up to aStrength on each axis,
        /// aVibrato times a second, ending where it started; with aFadeOut the shakes die down.
        /// aRandomness is not used: each shake goes in a random direction.
        /// </summary>
        public static Tweener DOShakePosition(this Transform aTarget, float aDuration, Vector3 aStrength, int aVibrato = 10, float aRandomness = 90f, bool aSnapping = false, bool aFadeOut = true)
        {
            VectorOptions options = new VectorOptions { snapping = aSnapping };
            int count = System.Math.Max(2, (int)System.Math.Round(aVibrato * aDuration));
            Vector3[] offsets = new Vector3[count + 1];
            for (int i = 1; i < count; i++)
            {
                float size = aFadeOut ? 1f - (float)i / count : 1f;
                offsets[i] = new Vector3(Random.Range(-1f, 1f) * aStrength.x, Random.Range(-1f, 1f) * aStrength.y, Random.Range(-1f, 1f) * aStrength.z) * size;
            }
            Vector3 start = Vector3.zero;
            Tweener tweener = new Tweener(aTarget, aDuration,
                () => start = aTarget.localPosition,
                t =>
                {
                    float at = System.Math.Clamp(t, 0f, 1f) * count;
                    int i = System.Math.Min((int)at, count - 1);
                    Vector3 offset = offsets[i] + (offsets[i + 1] - offsets[i]) * (at - i);
                    aTarget.localPosition = options.Apply(start + offset);
                });
            // The shakes come at even times.
            tweener.mEase = Ease.Linear;
            return tweener;
        }

        /// <summary>
        /// Moves the local position from where it starts through each point of aPath in turn, in
        /// straight lines at even speed, in aDuration seconds. The resolution and gizmo colour
        /// only matter to curved paths and to the editor, so they are not used.
        /// </summary>
        public static Tweener DOLocalPath(this Transform aTarget, Vector3[] aPath, float aDuration, PathType aPathType = PathType.Linear, PathMode aPathMode = PathMode.Full3D, int aResolution = 10, Color? aGizmoColor = null)
        {
            Path path = null;
            return new Tweener(aTarget, aDuration,
                () =>
                {
                    Vector3[] points = new Vector3[aPath.Length + 1];
                    points[0] = aTarget.localPosition;
                    aPath.CopyTo(points, 1);
                    path = new Path(points);
                },
                t => aTarget.localPosition = path.GetPoint(t));
        }

        // Moves the axes of the local position marked by aX, aY, aZ to those of aEndValue; the
        // other axes keep whatever value they have.
        private static Tweener LocalMove(Transform aTarget, Vector3 aEndValue, float aDuration, bool aSnapping, bool aX, bool aY, bool aZ)
        {
            VectorOptions options = new VectorOptions { snapping = aSnapping };
            Vector3 start = Vector3.zero;
            return new Tweener(aTarget, aDuration,
                () => start = aTarget.localPosition,
                t => aTarget.localPosition = Mix(aTarget.localPosition, options.Apply(start + (aEndValue - start) * t), aX, aY, aZ));
        }

        // Scales the axes of the local scale marked by aX, aY, aZ to those of aEndValue; the
        // other axes keep whatever value they have.
        private static Tweener Scale(Transform aTarget, Vector3 aEndValue, float aDuration, bool aX, bool aY, bool aZ)
        {
            Vector3 start = Vector3.zero;
            return new Tweener(aTarget, aDuration,
                () => start = aTarget.localScale,
                t => aTarget.localScale = Mix(aTarget.localScale, start + (aEndValue - start) * t, aX, aY, aZ));
        }

        // aValue with the axes marked by aX, aY, aZ taken from aTweened.
        private static Vector3 Mix(Vector3 aValue, Vector3 aTweened, bool aX, bool aY, bool aZ)
        {
            return new Vector3(aX ? aTweened.x : aValue.x, aY ? aTweened.y : aValue.y, aZ ? aTweened.z : aValue.z);
        }
    }
}
