// Stand-in for the Unity engine's GameObject: components, active state, tags, layers, the scene it
// belongs to, Find by name or "/Root/Child" path, and SendMessage by reflection.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>An object of a scene: a Transform plus components.</summary>
    public partial class GameObject : Object
    {
        internal readonly List<Component> mComponents = new List<Component>();
        internal bool mActiveSelf = true;
        internal SceneData mScene;
        private readonly Transform mTransform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string aName) : this(aName, true) { }

        internal GameObject(string aName, bool aInActiveScene)
        {
            name = aName;
            // Every object gets a RectTransform, where Unity gives a plain Transform to an object
            // that isn't part of a UI.
            mTransform = new RectTransform();
            mTransform.mGameObject = this;
            mComponents.Add(mTransform);
            if (aInActiveScene) mScene = SceneManager.sActive;
            EnginePlayer.sObjects.Add(this);
        }

        public Transform transform { get { return mTransform; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any string is accepted, unlike Unity, which throws when the tag isn't defined in the
        /// project's tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool activeSelf { get { return mActiveSelf; } }
        public bool activeInHierarchy
        {
            get { return mActiveSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>The scene of the object's root; default for an asset that is in no scene.</summary>
        public Scene scene { get { return new Scene(transform.root.gameObject.mScene); } }

        /// <summary>Activates or deactivates the object, sending Awake/OnEnable/OnDisable down its tree.</summary>
        public void SetActive(bool aValue)
        {
            if (mActiveSelf == aValue) return;
            bool tWas = activeInHierarchy;
            mActiveSelf = aValue;
            if (tWas != activeInHierarchy && transform.root.gameObject.mScene != null) EnginePlayer.ActiveChanged(this, aValue);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type aType)
        {
            foreach (RequireComponent tRequire in aType.GetCustomAttributes<RequireComponent>(true))
            {
                if (GetComponent(tRequire.m_Type0) == null) AddComponent(tRequire.m_Type0);
            }
            Component tComponent = AddComponentSilently(aType);
            if (activeInHierarchy && transform.root.gameObject.mScene != null) EnginePlayer.Wake(tComponent);
            return tComponent;
        }

        internal Component AddComponentSilently(Type aType)
        {
            if (aType == typeof(Transform) || aType == typeof(RectTransform)) return transform;
            Component tComponent = (Component)Activator.CreateInstance(aType, true);
            tComponent.mGameObject = this;
            mComponents.Add(tComponent);
            return tComponent;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type aType)
        {
            foreach (Component tComponent in mComponents)
            {
                if (aType.IsInstanceOfType(tComponent) && !tComponent.mDestroyed) return tComponent;
            }
            return null;
        }

        public T[] GetComponents<T>() { return FindAll<T>(false, false).ToArray(); }

        public T GetComponentInChildren<T>(bool aIncludeInactive = false)
        {
            List<T> tAll = FindAll<T>(aIncludeInactive, true);
            return tAll.Count > 0 ? tAll[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>(bool aIncludeInactive = false) { return FindAll<T>(aIncludeInactive, true).ToArray(); }

        internal List<T> FindAll<T>(bool aIncludeInactive, bool aChildren)
        {
            var tResult = new List<T>();
            Collect(this, tResult, aIncludeInactive, aChildren);
            return tResult;
        }

        static void Collect<T>(GameObject aGo, List<T> aResult, bool aIncludeInactive, bool aChildren)
        {
            if (aChildren && !aIncludeInactive && !aGo.activeInHierarchy) return;
            foreach (Component tComponent in aGo.mComponents)
            {
                if (tComponent is T tFound && !tComponent.mDestroyed) aResult.Add(tFound);
            }
            if (!aChildren) return;
            foreach (Transform tChild in aGo.transform.mChildren) Collect(tChild.gameObject, aResult, aIncludeInactive, true);
        }

        /// <summary>Finds an active object by name, or by a "/Root/Child" path.</summary>
        public static GameObject Find(string aName)
        {
            if (aName.Contains("/"))
            {
                string[] tParts = aName.TrimStart('/').Split('/');
                foreach (GameObject tRoot in EnginePlayer.SceneObjects())
                {
                    if (tRoot.transform.parent != null || tRoot.name != tParts[0]) continue;
                    Transform tFound = tParts.Length == 1 ? tRoot.transform : tRoot.transform.Find(string.Join("/", tParts, 1, tParts.Length - 1));
                    if (tFound != null && tFound.gameObject.activeInHierarchy) return tFound.gameObject;
                }
                return null;
            }
            foreach (GameObject tGo in EnginePlayer.SceneObjects())
            {
                if (tGo.name == aName && tGo.activeInHierarchy) return tGo;
            }
            return null;
        }

        /// <summary>Calls the named method on every MonoBehaviour of the object, as the engine sends messages.</summary>
        public void SendMessage(string aMethodName, object aValue = null)
        {
            // A method name with no receiver does nothing here, while Unity, which requires a
            // receiver by default, logs an error.
            foreach (Component tComponent in mComponents.ToArray())
            {
                if (tComponent is MonoBehaviour tBehaviour && !tBehaviour.mDestroyed) EnginePlayer.Send(tBehaviour, aMethodName, aValue);
            }
        }

        internal override void DestroyNow()
        {
            if (mDestroyed) return;
            foreach (Transform tChild in transform.mChildren.ToArray()) tChild.gameObject.DestroyNow();
            bool tLive = activeInHierarchy && transform.root.gameObject.mScene != null;
            foreach (Component tComponent in mComponents.ToArray())
            {
                if (tComponent is Behaviour tBehaviour && tBehaviour.mAwoken)
                {
                    if (tLive && tBehaviour.enabled) EnginePlayer.Send(tBehaviour, "OnDisable");
                    EnginePlayer.Send(tBehaviour, "OnDestroy");
                }
                tComponent.mDestroyed = true;
            }
            transform.SetParent(null, false);
            mDestroyed = true;
            EnginePlayer.sObjects.Remove(this);
        }
    }
}
