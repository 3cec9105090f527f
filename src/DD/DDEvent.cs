using System.Collections.Generic;
using UnityEngine;

namespace DD
{
    /// <summary>
    /// A listener of DDEvent: gets the data the event was sent with.
    /// </summary>
    public delegate void DDEventCallback(object aData);

    /// <summary>
    /// The game's event bus, keyed by GameEventType. Every listener belongs to a MonoBehaviour, so
    /// nobody has to remove one: once its owner is destroyed it is skipped and forgotten.
    /// </summary>
    public static class DDEvent
    {
        private class Listener
        {
            public MonoBehaviour mOwner;
            public DDEventCallback mCallback;
            public object mData;
        }

        private static Dictionary<GameEventType, List<Listener>> sListeners = new Dictionary<GameEventType, List<Listener>>();

        /// <summary>
        /// Calls aCallback on every aType event for as long as aOwner lives. aData, if given, is what
        /// it gets when an event is sent without data.
        /// </summary>
        public static void AddListener(this MonoBehaviour aOwner, GameEventType aType, DDEventCallback aCallback, object aData = null)
        {
            List<Listener> lList;
            if (!sListeners.TryGetValue(aType, out lList))
            {
                lList = new List<Listener>();
                sListeners[aType] = lList;
            }
            lList.RemoveAll(l => l.mOwner == null);
            // The same owner adding the same callback again (from an OnEnable run twice) is still
            // called once.
            if (lList.Exists(l => l.mOwner == aOwner && l.mCallback == aCallback))
            {
                return;
            }
            lList.Add(new Listener { mOwner = aOwner, mCallback = aCallback, mData = aData });
        }

        /// <summary>
        /// Calls every listener of aType with aData.
        /// </summary>
        public static void SendEvent(GameEventType aType, object aData = null)
        {
            List<Listener> lList;
            if (!sListeners.TryGetValue(aType, out lList))
            {
                return;
            }
            lList.RemoveAll(l => l.mOwner == null);
            // A copy is walked, since a listener may add listeners while it runs.
            foreach (Listener lListener in lList.ToArray())
            {
                if (lListener.mOwner != null)
                {
                    lListener.mCallback(aData ?? lListener.mData);
                }
            }
        }
    }
}
