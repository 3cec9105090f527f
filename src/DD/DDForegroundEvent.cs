using System;
using UnityEngine;

namespace DD
{
    /// <summary>
    /// Tells the game when the app comes back from the background.
    /// </summary>
    public static class DDForegroundEvent
    {
        // The engine tells only objects: this hidden one, kept across scene loads, hears it.
        private class Listener : MonoBehaviour
        {
            public Action mCallback;

            void OnApplicationPause(bool aIsPaused)
            {
                if (!aIsPaused && mCallback != null)
                {
                    mCallback();
                }
            }
        }

        private static Listener sListener;

        /// <summary>
        /// Calls aCallback each time the app comes back to the foreground.
        /// </summary>
        public static void SetFGEventCallback(Action aCallback)
        {
            if (sListener == null)
            {
                GameObject lObject = new GameObject("DDForegroundEvent");
                UnityEngine.Object.DontDestroyOnLoad(lObject);
                sListener = lObject.AddComponent<Listener>();
            }
            sListener.mCallback = aCallback;
        }
    }
}
