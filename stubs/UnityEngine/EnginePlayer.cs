// Stand-in for the Unity player: the host's part of the engine, which no Unity type exposes. It runs
// the frame loop (messages by name, coroutines, Invoke, end-of-frame destroys), places a scene's
// objects with blank placeholders for their references, and feeds touches, keys, the language, the
// screen size, pausing and quitting to the game.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>Drives the game in place of the engine's player.</summary>
    public static class EnginePlayer
    {
        internal static readonly List<GameObject> sObjects = new List<GameObject>();
        internal static readonly List<Object> sToDestroy = new List<Object>();
        static readonly Dictionary<string, MethodInfo> sMethods = new Dictionary<string, MethodInfo>();
        static readonly Queue<Touch> sPendingTouches = new Queue<Touch>();
        static readonly List<KeyCode> sPendingKeys = new List<KeyCode>();
        static float sFixedTime;

        /// <summary>Exceptions thrown by the game's messages, logged as the engine logs them.</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        /// <summary>The device language that Application.systemLanguage reports.</summary>
        public static SystemLanguage SystemLanguage = SystemLanguage.English;

        /// <summary>True once the game asked to quit.</summary>
        public static bool HasQuit;

        /// <summary>Starts a fresh process: no objects, one empty scene, no saved prefs, time 0.</summary>
        public static void Reset()
        {
            foreach (GameObject tGo in sObjects.ToArray())
            {
                foreach (Component tComponent in tGo.mComponents) tComponent.mDestroyed = true;
                tGo.mDestroyed = true;
            }
            sObjects.Clear();
            sToDestroy.Clear();
            sPendingTouches.Clear();
            sPendingKeys.Clear();
            Exceptions.Clear();
            SceneManager.Reset();
            PlayerPrefs.DeleteAll();
            Time.Reset();
            Input.Reset();
            Resources.sAssets.Clear();
            SetScreen(1080, 1920);
            SystemLanguage = SystemLanguage.English;
            HasQuit = false;
            sFixedTime = 0f;
        }

        public static void SetScreen(int aWidth, int aHeight) { Screen.sWidth = aWidth; Screen.sHeight = aHeight; }

        /// <summary>A one-finger touch (also seen as the left mouse button) during the next free frame.</summary>
        public static void Touch(TouchPhase aPhase, Vector2 aPosition) { sPendingTouches.Enqueue(new Touch { phase = aPhase, position = aPosition }); }

        /// <summary>A key pressed during the next frame.</summary>
        public static void PressKey(KeyCode aKey) { sPendingKeys.Add(aKey); }

        /// <summary>Sends the app to the background (true) or back (false).</summary>
        public static void Pause(bool aPaused) { Broadcast("OnApplicationPause", aPaused); }

        /// <summary>Quits the app: every live script gets OnApplicationQuit.</summary>
        public static void Quit() { HasQuit = true; Broadcast("OnApplicationQuit", null); }

        /// <summary>Runs frames for the given seconds of real time.</summary>
        public static void Run(float aSeconds)
        {
            int tFrames = Mathf.CeilToInt(aSeconds * 60f - 0.001f);
            for (int i = 0; i < tFrames; i++) Frame();
        }

        /// <summary>Runs one frame of 1/60 s: Start, FixedUpdate, Update, coroutines and Invoke, LateUpdate, destroys.</summary>
        public static void Frame()
        {
            // At most one queued touch is taken per frame, so only one finger is ever down, unlike
            // Unity, which reports every finger on the screen in the same frame.
            Input.BeginFrame(sPendingTouches.Count > 0 ? sPendingTouches.Dequeue() : (Touch?)null, sPendingKeys);
            sPendingKeys.Clear();
            // Every frame advances time by a fixed 1/60 s, unlike Unity, whose deltaTime follows
            // the real length of each frame.
            Time.Advance(1f / 60f);
            List<MonoBehaviour> tLive = LiveBehaviours();
            foreach (MonoBehaviour tBehaviour in tLive)
            {
                if (!tBehaviour.mStarted && tBehaviour.isActiveAndEnabled && !tBehaviour.mDestroyed)
                {
                    tBehaviour.mStarted = true;
                    Send(tBehaviour, "Start");
                }
            }
            sFixedTime += Time.deltaTime;
            while (sFixedTime >= Time.fixedDeltaTime - 1e-5f && Time.fixedDeltaTime > 0f)
            {
                sFixedTime -= Time.fixedDeltaTime;
                foreach (MonoBehaviour tBehaviour in tLive) SendIfLive(tBehaviour, "FixedUpdate");
            }
            foreach (MonoBehaviour tBehaviour in tLive) SendIfLive(tBehaviour, "Update");
            foreach (MonoBehaviour tBehaviour in tLive)
            {
                if (tBehaviour.mDestroyed || !tBehaviour.gameObject.activeInHierarchy) continue;
                foreach (Coroutine tCoroutine in tBehaviour.mCoroutines.ToArray()) Step(tBehaviour, tCoroutine);
                tBehaviour.mCoroutines.RemoveAll(c => c.mDone);
                foreach (KeyValuePair<string, float> tInvoke in tBehaviour.mInvokes.ToArray())
                {
                    if (tInvoke.Value > Time.time || !tBehaviour.mInvokes.Remove(tInvoke)) continue;
                    Send(tBehaviour, tInvoke.Key);
                }
            }
            foreach (MonoBehaviour tBehaviour in tLive) SendIfLive(tBehaviour, "LateUpdate");
            foreach (Object tObject in sToDestroy.ToArray())
            {
                if (tObject.mDestroyAt > Time.time) continue;
                sToDestroy.Remove(tObject);
                tObject.DestroyNow();
            }
        }

        /// <summary>
        /// The scene's part: makes the objects of a "/Root/Child" path, adds T, gives every null
        /// serialized reference of T a blank placeholder, then lets T receive its messages.
        /// </summary>
        public static T Place<T>(string aPath) where T : Component
        {
            Transform tParent = null;
            foreach (string tPart in aPath.Trim('/').Split('/'))
            {
                Transform tNext = null;
                if (tParent != null) tNext = tParent.Find(tPart);
                else foreach (GameObject tRoot in SceneManager.GetActiveScene().GetRootGameObjects()) if (tRoot.name == tPart) tNext = tRoot.transform;
                if (tNext == null)
                {
                    tNext = new GameObject(tPart).transform;
                    tNext.SetParent(tParent, false);
                }
                tParent = tNext;
            }
            GameObject tLeaf = tParent.gameObject;
            bool tWasActive = tLeaf.activeSelf;
            tLeaf.SetActive(false);
            T tComponent = tLeaf.AddComponent<T>();
            for (Type tType = typeof(T); tType != typeof(MonoBehaviour) && tType != null; tType = tType.BaseType)
            {
                foreach (FieldInfo tField in tType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!tField.IsPublic && tField.GetCustomAttribute<SerializeField>() == null) continue;
                    Type tElement = tField.FieldType.IsArray ? tField.FieldType.GetElementType() : tField.FieldType;
                    if (!typeof(Object).IsAssignableFrom(tElement)) continue;
                    object tValue = tField.GetValue(tComponent);
                    if (tField.FieldType.IsArray)
                    {
                        if (tValue != null && ((Array)tValue).Length > 0) continue;
                        // A null or empty array of references becomes 32 placeholders, each named
                        // after the field with its index, rather than the references a saved Unity
                        // scene would supply.
                        Array tArray = Array.CreateInstance(tElement, 32);
                        for (int i = 0; i < 32; i++) tArray.SetValue(Placeholder(tElement, tField.Name + i, tLeaf.transform), i);
                        tField.SetValue(tComponent, tArray);
                    }
                    else if ((Object)tValue == null) tField.SetValue(tComponent, Placeholder(tElement, tField.Name, tLeaf.transform));
                }
            }
            tLeaf.SetActive(tWasActive);
            return tComponent;
        }

        static Object Placeholder(Type aType, string aName, Transform aParent)
        {
            if (aType == typeof(GameObject) || typeof(Component).IsAssignableFrom(aType))
            {
                var tGo = new GameObject(aName);
                tGo.transform.SetParent(aParent, false);
                return aType == typeof(GameObject) ? (Object)tGo : tGo.AddComponent(aType);
            }
            var tAsset = (Object)Activator.CreateInstance(aType, true);
            tAsset.name = aName;
            return tAsset;
        }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            foreach (GameObject tGo in sObjects.ToArray())
            {
                SceneData tScene = tGo.transform.root.gameObject.mScene;
                if (!tGo.mDestroyed && tScene != null && IsLoaded(tScene)) yield return tGo;
            }
        }

        static List<MonoBehaviour> LiveBehaviours()
        {
            var tLive = new List<MonoBehaviour>();
            foreach (GameObject tGo in SceneObjects())
            {
                if (!tGo.activeInHierarchy) continue;
                foreach (Component tComponent in tGo.mComponents)
                {
                    if (tComponent is MonoBehaviour tBehaviour && tBehaviour.enabled && tBehaviour.mAwoken) tLive.Add(tBehaviour);
                }
            }
            return tLive;
        }

        static void SendIfLive(MonoBehaviour aBehaviour, string aMessage)
        {
            if (!aBehaviour.mDestroyed && aBehaviour.isActiveAndEnabled && IsLoaded(aBehaviour.transform.root.gameObject.mScene)) Send(aBehaviour, aMessage);
        }

        static bool IsLoaded(SceneData aScene) { return aScene == SceneManager.sDontDestroy || SceneManager.sScenes.Contains(aScene); }

        static void Broadcast(string aMessage, object aValue)
        {
            foreach (MonoBehaviour tBehaviour in LiveBehaviours()) Send(tBehaviour, aMessage, aValue);
        }

        /// <summary>Calls a message method by name (private ones too); exceptions are logged, as the engine does.</summary>
        internal static void Send(Behaviour aBehaviour, string aMessage, object aValue = null)
        {
            Type tType = aBehaviour.GetType();
            string tKey = tType.FullName + ":" + aMessage;
            if (!sMethods.TryGetValue(tKey, out MethodInfo tMethod))
            {
                for (Type t = tType; t != null && tMethod == null; t = t.BaseType)
                {
                    foreach (MethodInfo tCandidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (tCandidate.Name == aMessage && tCandidate.GetParameters().Length <= 1) { tMethod = tCandidate; break; }
                    }
                }
                sMethods[tKey] = tMethod;
            }
            if (tMethod == null) return;
            try
            {
                object tResult = tMethod.Invoke(aBehaviour, tMethod.GetParameters().Length == 0 ? null : new[] { aValue });
                // Any message whose method returns an IEnumerator runs as a coroutine, where Unity
                // does this for Start but not for Update, FixedUpdate or LateUpdate.
                if (tResult is System.Collections.IEnumerator tRoutine && aBehaviour is MonoBehaviour tMono) tMono.StartCoroutine(tRoutine);
            }
            catch (TargetInvocationException e)
            {
                Exceptions.Add(e.InnerException);
                Debug.LogException(e.InnerException);
            }
        }

        /// <summary>Awake and OnEnable of a component added to a live, active object.</summary>
        internal static void Wake(Component aComponent)
        {
            if (!(aComponent is Behaviour tBehaviour) || tBehaviour.mAwoken) return;
            tBehaviour.mAwoken = true;
            Send(tBehaviour, "Awake");
            if (tBehaviour.enabled && !tBehaviour.mDestroyed && tBehaviour.gameObject.activeInHierarchy) Send(tBehaviour, "OnEnable");
        }

        internal static void WakeTree(GameObject aGo)
        {
            if (!aGo.activeInHierarchy || aGo.transform.root.gameObject.mScene == null) return;
            ActiveChanged(aGo, true);
        }

        /// <summary>Sends Awake/OnEnable or OnDisable to the scripts whose object changed its active state.</summary>
        internal static void ActiveChanged(GameObject aGo, bool aNowActive)
        {
            if (!aGo.mActiveSelf && aNowActive) return;
            foreach (Component tComponent in aGo.mComponents.ToArray())
            {
                if (!(tComponent is Behaviour tBehaviour) || tBehaviour.mDestroyed) continue;
                if (aNowActive && !tBehaviour.mAwoken) Wake(tBehaviour);
                else if (tBehaviour.mAwoken && tBehaviour.enabled) Send(tBehaviour, aNowActive ? "OnEnable" : "OnDisable");
                if (!aNowActive && tBehaviour is MonoBehaviour tMono) tMono.StopAllCoroutines();
            }
            foreach (Transform tChild in aGo.transform.mChildren.ToArray())
            {
                if (tChild.gameObject.mActiveSelf) ActiveChanged(tChild.gameObject, aNowActive);
            }
        }

        /// <summary>Advances a coroutine unless it waits for time or for another coroutine.</summary>
        internal static void Step(MonoBehaviour aBehaviour, Coroutine aCoroutine)
        {
            if (aCoroutine.mDone || aCoroutine.mWaitUntil > Time.time || aCoroutine.mStepFrame == Time.frameCount) return;
            aCoroutine.mStepFrame = Time.frameCount;
            if (aCoroutine.mWaitFor != null && !aCoroutine.mWaitFor.mDone) return;
            bool tMore;
            try { tMore = aCoroutine.mRoutine.MoveNext(); }
            catch (Exception e) { Exceptions.Add(e); Debug.LogException(e); tMore = false; }
            if (!tMore) { aCoroutine.mDone = true; return; }
            object tCurrent = aCoroutine.mRoutine.Current;
            // Only WaitForSeconds, a Coroutine or a nested IEnumerator make the routine wait; any
            // other yielded value, such as WaitForEndOfFrame or WaitForFixedUpdate, resumes it on
            // the next frame, where Unity waits for the end of the frame or the next physics step.
            aCoroutine.mWaitUntil = tCurrent is WaitForSeconds tWait ? Time.time + tWait.mSeconds : -1f;
            aCoroutine.mWaitFor = tCurrent as Coroutine ?? (tCurrent is System.Collections.IEnumerator tNested ? aBehaviour.StartCoroutine(tNested) : null);
        }
    }
}
