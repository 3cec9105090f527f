using System;
using System.Collections.Generic;
using UnityEngine;

namespace DD
{
    /// <summary>
    /// Reads one finger, or the mouse, each frame and hands the touch to every callback added.
    /// </summary>
    public class DDTouchSingle : MonoBehaviour
    {
        private List<Func<DDTouch, bool>> mCallbacks = new List<Func<DDTouch, bool>>();

        /// <summary>
        /// Adds a callback for every touch from now on. What it returns (whether it took the touch)
        /// changes nothing: every callback gets every touch.
        /// </summary>
        public void AddCallback(Func<DDTouch, bool> aCallback)
        {
            mCallbacks.Add(aCallback);
        }

        void Update()
        {
            DDTouch lTouch = new DDTouch();
            if (Input.touchCount > 0)
            {
                Touch lFinger = Input.GetTouch(0);
                lTouch.Position = lFinger.position;
                lTouch.Phase = lFinger.phase == TouchPhase.Began ? TouchPhase.Began
                    : lFinger.phase == TouchPhase.Ended || lFinger.phase == TouchPhase.Canceled ? TouchPhase.Ended : TouchPhase.Moved;
            }
            else if (Input.GetMouseButtonDown(0) || Input.GetMouseButton(0) || Input.GetMouseButtonUp(0))
            {
                lTouch.Position = Input.mousePosition;
                lTouch.Phase = Input.GetMouseButtonDown(0) ? TouchPhase.Began : Input.GetMouseButtonUp(0) ? TouchPhase.Ended : TouchPhase.Moved;
            }
            else
            {
                return;
            }
            // A copy is walked, since a callback may add callbacks.
            foreach (Func<DDTouch, bool> lCallback in mCallbacks.ToArray())
            {
                lCallback(lTouch);
            }
        }
    }
}
