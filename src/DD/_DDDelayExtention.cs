using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace DD
{
    /// <summary>
    /// Calls made later, on the frame loop, for any Component. A call whose component has been
    /// destroyed meanwhile does not run.
    /// </summary>
    public static class _DDDelayExtention
    {
        // The calls wait on one hidden object kept across scene loads, so a Transform can ask too
        // and a deactivated caller does not stop its calls.
        private class Runner : MonoBehaviour
        {
        }

        private static Runner sRunner;
        // The pending named calls. A name is one call game-wide: GameAI kills the names Snake and
        // the obstacles gave (GamePref.mDelayName), and a name given again replaces its call.
        private static Dictionary<string, object> sNamed = new Dictionary<string, object>();

        /// <summary>
        /// Calls aAction after aDelay seconds (0: next frame).
        /// </summary>
        public static void DelayCall(this Component aComponent, float aDelay, Action aAction)
        {
            Start(aComponent, null, aDelay, aAction);
        }

        /// <summary>
        /// Calls aAction with aArg after aDelay seconds.
        /// </summary>
        public static void DelayCall<T>(this Component aComponent, float aDelay, Action<T> aAction, T aArg)
        {
            Start(aComponent, null, aDelay, () => aAction(aArg));
        }

        /// <summary>
        /// Calls aAction after aDelay seconds unless DelayKill(aName) comes first.
        /// </summary>
        public static void DelayCall(this Component aComponent, string aName, float aDelay, Action aAction)
        {
            Start(aComponent, aName, aDelay, aAction);
        }

        /// <summary>
        /// Calls aAction with aArg after aDelay seconds unless DelayKill(aName) comes first.
        /// </summary>
        public static void DelayCall<T>(this Component aComponent, string aName, float aDelay, Action<T> aAction, T aArg)
        {
            Start(aComponent, aName, aDelay, () => aAction(aArg));
        }

        /// <summary>
        /// Cancels the pending call named aName, whichever component made it.
        /// </summary>
        public static void DelayKill(this Component aComponent, string aName)
        {
            sNamed.Remove(aName);
        }

        private static void Start(Component aComponent, string aName, float aDelay, Action aAction)
        {
            if (sRunner == null)
            {
                GameObject lObject = new GameObject("DDDelayRunner");
                UnityEngine.Object.DontDestroyOnLoad(lObject);
                sRunner = lObject.AddComponent<Runner>();
            }
            object lTicket = new object();
            if (aName != null)
            {
                sNamed[aName] = lTicket;
            }
            sRunner.StartCoroutine(Wait(aComponent, aName, lTicket, aDelay, aAction));
        }

        private static IEnumerator Wait(Component aComponent, string aName, object aTicket, float aDelay, Action aAction)
        {
            yield return new WaitForSeconds(aDelay);
            if (aName != null)
            {
                object lTicket;
                if (!sNamed.TryGetValue(aName, out lTicket) || lTicket != aTicket)
                {
                    yield break;
                }
                sNamed.Remove(aName);
            }
            if (aComponent != null)
            {
                aAction();
            }
        }
    }
}
