// Stand-in for the Unity engine's UnityEngine.Object: names, Instantiate (a copy with inner
// references pointing at the copy), Destroy at the end of the frame, and Unity's rule that a
// destroyed object compares equal to null. Nothing here is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum HideFlags { None = 0, DontSave = 52 }

    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type aType) { m_Type0 = aType; }
    }

    /// <summary>Base of every engine object.</summary>
    public partial class Object
    {
        internal bool mDestroyed;
        internal float mDestroyAt = -1f;
        private string mName = "";

        public string name { get { return GetName(); } set { SetName(value); } }
        internal virtual string GetName() { return mName; }
        internal virtual void SetName(string aName) { mName = aName; }
        public HideFlags hideFlags { get; set; }

        static bool IsNull(Object aObject) { return (object)aObject == null || aObject.mDestroyed; }
        public static bool operator ==(Object aA, Object aB)
        {
            if (IsNull(aA) || IsNull(aB)) return IsNull(aA) && IsNull(aB);
            return ReferenceEquals(aA, aB);
        }
        public static bool operator !=(Object aA, Object aB) { return !(aA == aB); }
        public static implicit operator bool(Object aObject) { return !IsNull(aObject); }
        public override bool Equals(object aOther) { return aOther is Object o ? this == o : aOther == null && IsNull(this); }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

        /// <summary>Marks the object to be destroyed at the end of the frame (after aDelay seconds).</summary>
        public static void Destroy(Object aObject, float aDelay = 0f)
        {
            if (IsNull(aObject)) return;
            aObject.mDestroyAt = Time.time + aDelay;
            EnginePlayer.sToDestroy.Add(aObject);
        }

        public static void DestroyImmediate(Object aObject) { if (!IsNull(aObject)) aObject.DestroyNow(); }

        internal virtual void DestroyNow() { mDestroyed = true; }

        /// <summary>Keeps the root of the object alive across single-mode scene loads.</summary>
        public static void DontDestroyOnLoad(Object aObject)
        {
            GameObject tGo = aObject as GameObject ?? (aObject as Component)?.gameObject;
            if (tGo != null) tGo.transform.root.gameObject.mScene = SceneManager.sDontDestroy;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject tGo in EnginePlayer.SceneObjects())
            {
                if (!tGo.activeInHierarchy) continue;
                T tFound = tGo.GetComponent<T>();
                if (tFound != null) return tFound;
            }
            return null;
        }

        public static T Instantiate<T>(T aOriginal) where T : Object { return Instantiate(aOriginal, null); }

        /// <summary>Copies a GameObject (or a component's GameObject) with its children and components.</summary>
        public static T Instantiate<T>(T aOriginal, Transform aParent) where T : Object
        {
            if (IsNull(aOriginal)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject tSource = aOriginal as GameObject ?? (aOriginal as Component)?.gameObject;
            if (tSource == null)
            {
                Object tAsset = (Object)Activator.CreateInstance(aOriginal.GetType(), true);
                // All fields are copied here, private ones included, whatever the asset's
                // assembly. Unity copies a non-GameObject asset such as a ScriptableObject through
                // serialization, so in Unity private fields without SerializeField keep their
                // constructor values in the clone.
                CopyFields(aOriginal, tAsset, null, true);
                tAsset.name = aOriginal.name + "(Clone)";
                return (T)tAsset;
            }
            var tMap = new Dictionary<Object, Object>();
            GameObject tCopy = CloneTree(tSource, tMap);
            tCopy.name = tSource.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> tPair in tMap)
            {
                if (tPair.Key is Component) CopyFields(tPair.Key, tPair.Value, tMap, tPair.Key.GetType().Assembly == typeof(Object).Assembly);
            }
            tCopy.mScene = SceneManager.sActive;
            if (aParent != null) tCopy.transform.SetParent(aParent, false);
            EnginePlayer.WakeTree(tCopy);
            return (T)tMap[aOriginal];
        }

        static GameObject CloneTree(GameObject aSource, Dictionary<Object, Object> aMap)
        {
            var tCopy = new GameObject(aSource.name, false);
            tCopy.tag = aSource.tag;
            tCopy.layer = aSource.layer;
            tCopy.mActiveSelf = aSource.mActiveSelf;
            aMap[aSource] = tCopy;
            aMap[aSource.transform] = tCopy.transform;
            foreach (Component tComponent in aSource.mComponents)
            {
                if (tComponent is Transform) continue;
                aMap[tComponent] = tCopy.AddComponentSilently(tComponent.GetType());
            }
            foreach (Transform tChild in aSource.transform.mChildren)
            {
                GameObject tChildCopy = CloneTree(tChild.gameObject, aMap);
                tChildCopy.transform.SetParent(tCopy.transform, false);
            }
            Transform tFrom = aSource.transform, tTo = tCopy.transform;
            tTo.localPosition = tFrom.localPosition; tTo.localRotation = tFrom.localRotation; tTo.localScale = tFrom.localScale;
            return tCopy;
        }

        static readonly HashSet<string> sInternalFields = new HashSet<string> { "mDestroyed", "mDestroyAt", "mName", "mGameObject", "mParent", "mChildren", "mAwoken", "mStarted", "mCoroutines", "mInvokes" };

        /// <summary>Copies what Unity serializes: every field of engine types, public or [SerializeField] fields of game scripts.</summary>
        static void CopyFields(Object aFrom, Object aTo, Dictionary<Object, Object> aMap, bool aAllFields)
        {
            for (Type tType = aFrom.GetType(); tType != null && tType != typeof(Object); tType = tType.BaseType)
            {
                foreach (FieldInfo tField in tType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (sInternalFields.Contains(tField.Name) || tField.IsInitOnly || tField.GetCustomAttribute<NonSerializedAttribute>() != null) continue;
                    if (!aAllFields && !tField.IsPublic && tField.GetCustomAttribute<SerializeField>() == null) continue;
                    if (typeof(Delegate).IsAssignableFrom(tField.FieldType)) continue;
                    tField.SetValue(aTo, CopyValue(tField.GetValue(aFrom), aMap));
                }
            }
        }

        static object CopyValue(object aValue, Dictionary<Object, Object> aMap)
        {
            if (aValue is Object tObject) return aMap != null && aMap.TryGetValue(tObject, out Object tMapped) ? tMapped : aValue;
            if (aValue is Array tArray)
            {
                Array tNew = (Array)tArray.Clone();
                for (int i = 0; i < tNew.Length; i++) tNew.SetValue(CopyValue(tArray.GetValue(i), aMap), i);
                return tNew;
            }
            if (aValue is IList tList && aValue.GetType().IsGenericType)
            {
                IList tNew = (IList)Activator.CreateInstance(aValue.GetType());
                foreach (object tItem in tList) tNew.Add(CopyValue(tItem, aMap));
                return tNew;
            }
            // Any other reference value goes to the clone as the same shared instance: an instance
            // of a [Serializable] class, a Dictionary or a non-generic list. Unity's serialization
            // gives the clone its own copy of a serializable class instance, and leaves types it
            // does not serialize at their initial values.
            return aValue;
        }
    }
}
