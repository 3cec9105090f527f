// Replaces the DOTween tweening library (namespace DG.Tweening) for this project: the tweens
// in play, the frame loop that plays them, DOTween.To and the controls by id.
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Keeps the tweens in play and plays them on every frame, through a hidden "[DOTween]"
    /// object that survives scene loads; controls them by id.
    /// </summary>
    public static class DOTween
    {
        private static List<Tween> sTweens = new List<Tween>();
        private static Runner sRunner;

        /// <summary>
        /// Tweens a Vector3 read with aGetter and written with aSetter to aEndValue in aDuration
        /// seconds.
        /// </summary>
        public static Tweener To(DOGetter<Vector3> aGetter, DOSetter<Vector3> aSetter, Vector3 aEndValue, float aDuration)
        {
            Vector3 start = Vector3.zero;
            return new Tweener(TargetOf(aSetter), aDuration,
                () => start = aGetter(),
                t => aSetter(start + (aEndValue - start) * t));
        }

        /// <summary>
        /// Tweens a rotation read with aGetter and written with aSetter to the Euler angles
        /// aEndValue in aDuration seconds, each axis the short way round.
        /// </summary>
        public static Tweener To(DOGetter<Quaternion> aGetter, DOSetter<Quaternion> aSetter, Vector3 aEndValue, float aDuration)
        {
            Vector3 start = Vector3.zero;
            Vector3 change = Vector3.zero;
            return new Tweener(TargetOf(aSetter), aDuration,
                () =>
                {
                    start = aGetter().eulerAngles;
                    change = ShortestTurn(start, aEndValue);
                },
                t =>
                {
                    Vector3 angles = start + change * t;
                    aSetter(Quaternion.Euler(angles.x, angles.y, angles.z));
                });
        }

        /// <summary>
        /// Kills the tweens with id aId where they are; with aComplete, puts each at its end and
        /// invokes its OnComplete first. Returns how many were killed.
        /// </summary>
        public static int Kill(object aId, bool aComplete = false)
        {
            List<Tween> tweens = WithId(aId);
            foreach (Tween tween in tweens)
            {
                if (tween.mIsKilled)
                {
                    continue;
                }
                if (aComplete && tween.mLoops >= 0)
                {
                    tween.Complete();
                }
                else
                {
                    Remove(tween);
                }
            }
            return tweens.Count;
        }

        /// <summary>
        /// Pauses the tweens with id aId where they are. Returns how many there were.
        /// </summary>
        public static int Pause(object aId)
        {
            List<Tween> tweens = WithId(aId);
            foreach (Tween tween in tweens)
            {
                tween.mIsPlaying = false;
            }
            return tweens.Count;
        }

        /// <summary>
        /// Resumes the paused tweens with id aId. Returns how many there were.
        /// </summary>
        public static int Play(object aId)
        {
            List<Tween> tweens = WithId(aId);
            foreach (Tween tween in tweens)
            {
                tween.mIsPlaying = true;
            }
            return tweens.Count;
        }

        /// <summary>
        /// Puts a new tween in play, making the object that plays the tweens if it does not
        /// exist: the first time, and after it was destroyed (by a reset of the engine, which
        /// also ends the tweens of before).
        /// </summary>
        internal static void Add(Tween aTween)
        {
            if (sRunner == null)
            {
                sTweens.Clear();
                GameObject runner = new GameObject();
                runner.name = "[DOTween]";
                Object.DontDestroyOnLoad(runner);
                sRunner = runner.AddComponent<Runner>();
            }
            sTweens.Add(aTween);
        }

        /// <summary>
        /// Takes a tween out of play, where it is.
        /// </summary>
        internal static void Remove(Tween aTween)
        {
            aTween.mIsKilled = true;
            sTweens.Remove(aTween);
        }

        /// <summary>
        /// The turn from the Euler angles aFrom to aTo, each axis by less than half a turn.
        /// </summary>
        internal static Vector3 ShortestTurn(Vector3 aFrom, Vector3 aTo)
        {
            return new Vector3(ShortestTurn(aFrom.x, aTo.x), ShortestTurn(aFrom.y, aTo.y), ShortestTurn(aFrom.z, aTo.z));
        }

        private static float ShortestTurn(float aFrom, float aTo)
        {
            float turn = (aTo - aFrom) % 360f;
            if (turn > 180f)
            {
                turn -= 360f;
            }
            else if (turn < -180f)
            {
                turn += 360f;
            }
            return turn;
        }

        // The tweens in play with id aId.
        private static List<Tween> WithId(object aId)
        {
            return sTweens.FindAll(tween => tween.mId != null && tween.mId.Equals(aId));
        }

        // A lambda that uses only its class's own members belongs to that object: when it is a
        // component, it is the tween's target, so the tween stops once it is destroyed.
        private static Object TargetOf(System.Delegate aSetter)
        {
            return aSetter.Target as Object;
        }

        /// <summary>
        /// Plays every tween in play by the frame's time.
        /// </summary>
        private sealed class Runner : MonoBehaviour
        {
            private void Update()
            {
                float deltaTime = Time.deltaTime;
                foreach (Tween tween in sTweens.ToArray())
                {
                    if (!tween.mIsKilled)
                    {
                        tween.Update(deltaTime);
                    }
                }
            }
        }
    }
}
