// Stand-in for the Unity engine's Component, Behaviour and MonoBehaviour, with coroutines and Invoke
// run by the frame loop of EnginePlayer.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A part of a GameObject.</summary>
    public partial class Component : Object
    {
        internal GameObject mGameObject;
        public GameObject gameObject { get { return mGameObject; } }
        public Transform transform { get { return mGameObject.transform; } }
        public string tag { get { return mGameObject.tag; } set { mGameObject.tag = value; } }
        internal override string GetName() { return mGameObject == null ? base.GetName() : mGameObject.name; }
        internal override void SetName(string aName) { if (mGameObject == null) base.SetName(aName); else mGameObject.name = aName; }
        public T GetComponent<T>() { return mGameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() { return mGameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>(bool aIncludeInactive = false) { return mGameObject.GetComponentInChildren<T>(aIncludeInactive); }
        public T[] GetComponentsInChildren<T>(bool aIncludeInactive = false) { return mGameObject.GetComponentsInChildren<T>(aIncludeInactive); }
        public void SendMessage(string aMethodName, object aValue = null) { mGameObject.SendMessage(aMethodName, aValue); }

        internal override void DestroyNow()
        {
            if (mDestroyed) return;
            if (this is Transform) { mGameObject.DestroyNow(); return; }
            if (this is Behaviour tBehaviour && tBehaviour.mAwoken)
            {
                if (tBehaviour.isActiveAndEnabled) EnginePlayer.Send(tBehaviour, "OnDisable");
                EnginePlayer.Send(tBehaviour, "OnDestroy");
            }
            mGameObject.mComponents.Remove(this);
            mDestroyed = true;
        }
    }

    /// <summary>A component that can be enabled and disabled.</summary>
    public partial class Behaviour : Component
    {
        internal bool mAwoken, mStarted;
        private bool mEnabled = true;

        public bool isActiveAndEnabled { get { return mEnabled && gameObject.activeInHierarchy && gameObject.transform.root.gameObject.mScene != null; } }

        public bool enabled
        {
            get { return mEnabled; }
            set
            {
                if (mEnabled == value) return;
                mEnabled = value;
                if (mAwoken && gameObject.activeInHierarchy) EnginePlayer.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    /// <summary>A game script: receives the engine's messages by name.</summary>
    public partial class MonoBehaviour : Behaviour
    {
        internal List<Coroutine> mCoroutines = new List<Coroutine>();
        internal List<KeyValuePair<string, float>> mInvokes = new List<KeyValuePair<string, float>>();


        /// <summary>Runs the routine up to its first yield now, then on the frame loop.</summary>
        public Coroutine StartCoroutine(IEnumerator aRoutine)
        {
            var tCoroutine = new Coroutine { mRoutine = aRoutine };
            mCoroutines.Add(tCoroutine);
            EnginePlayer.Step(this, tCoroutine);
            return tCoroutine;
        }

        public void StopAllCoroutines() { foreach (Coroutine tCoroutine in mCoroutines) tCoroutine.mDone = true; }

        /// <summary>Calls the named method after aTime seconds of game time.</summary>
        public void Invoke(string aMethodName, float aTime) { mInvokes.Add(new KeyValuePair<string, float>(aMethodName, Time.time + aTime)); }
    }

    public partial class YieldInstruction { }

    /// <summary>A running coroutine.</summary>
    public sealed partial class Coroutine : YieldInstruction
    {
        internal IEnumerator mRoutine;
        internal bool mDone;
        internal float mWaitUntil = -1f;
        internal Coroutine mWaitFor;
        internal int mStepFrame = -1;
    }

    /// <summary>Suspends a coroutine for a number of game-time seconds.</summary>
    public partial class WaitForSeconds : YieldInstruction
    {
        internal float mSeconds;
        public WaitForSeconds(float aSeconds) { mSeconds = aSeconds; }
    }

}
