// Stand-in for the Unity engine's Transform and RectTransform: the parent/child hierarchy with local
// and world position, rotation and scale.
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum Space { World = 0, Self = 1 }

    /// <summary>Position, rotation and scale of an object in its hierarchy.</summary>
    public partial class Transform : Component, IEnumerable
    {
        internal Transform mParent;
        internal readonly List<Transform> mChildren = new List<Transform>();
        private Vector3 mLocalPosition = Vector3.zero;
        private Quaternion mLocalRotation = Quaternion.identity;
        private Vector3 mLocalScale = Vector3.one;

        public Vector3 localPosition { get { return mLocalPosition; } set { mLocalPosition = value; } }
        public Quaternion localRotation { get { return mLocalRotation; } set { mLocalRotation = value; } }
        public Vector3 localScale { get { return mLocalScale; } set { mLocalScale = value; } }
        public Vector3 localEulerAngles { get { return mLocalRotation.eulerAngles; } set { mLocalRotation = Quaternion.Euler(value); } }

        public Vector3 position
        {
            get { return mParent == null ? mLocalPosition : mParent.TransformPoint(mLocalPosition); }
            set { mLocalPosition = mParent == null ? value : mParent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return mParent == null ? mLocalRotation : mParent.rotation * mLocalRotation; }
            set { mLocalRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

        public Vector3 lossyScale { get { return mParent == null ? mLocalScale : Vector3.Scale(mParent.lossyScale, mLocalScale); } }

        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public Vector3 TransformPoint(Vector3 aPoint) { return position + rotation * Vector3.Scale(lossyScale, aPoint); }
        public Vector3 TransformDirection(Vector3 aDirection) { return rotation * aDirection; }

        public Vector3 InverseTransformPoint(Vector3 aPoint)
        {
            Vector3 tLocal = Quaternion.Inverse(rotation) * (aPoint - position);
            Vector3 tScale = lossyScale;
            return new Vector3(Div(tLocal.x, tScale.x), Div(tLocal.y, tScale.y), Div(tLocal.z, tScale.z));
        }

        static float Div(float aValue, float aBy) { return aBy == 0f ? 0f : aValue / aBy; }

        public Transform parent { get { return mParent; } set { SetParent(value, true); } }

        public Transform root { get { return mParent == null ? this : mParent.root; } }

        /// <summary>Moves the transform under a new parent, keeping its world pose when asked.</summary>
        public void SetParent(Transform aParent, bool aWorldPositionStays = true)
        {
            if (aParent == mParent) return;
            Vector3 tPosition = position; Quaternion tRotation = rotation; Vector3 tScale = lossyScale;
            SceneData tScene = root.gameObject.mScene;
            bool tWasActive = gameObject.activeInHierarchy;
            if (mParent != null) mParent.mChildren.Remove(this);
            mParent = aParent;
            if (aParent != null) aParent.mChildren.Add(this);
            else gameObject.mScene = tScene;
            if (aWorldPositionStays)
            {
                position = tPosition;
                rotation = tRotation;
                Vector3 tParentScale = aParent == null ? Vector3.one : aParent.lossyScale;
                mLocalScale = new Vector3(Div(tScale.x, tParentScale.x), Div(tScale.y, tParentScale.y), Div(tScale.z, tParentScale.z));
            }
            if (tWasActive != gameObject.activeInHierarchy && root.gameObject.mScene != null) EnginePlayer.ActiveChanged(gameObject, !tWasActive);
        }

        public int childCount { get { return mChildren.Count; } }
        public Transform GetChild(int aIndex) { return mChildren[aIndex]; }
        /// <summary>
        /// Walks a copy of the child list, so each original child is visited even if children are
        /// detached during the loop. Unity's enumerator reads the live children by index, so
        /// removing children mid-loop skips some.
        /// </summary>
        public IEnumerator GetEnumerator() { return mChildren.ToArray().GetEnumerator(); }

        /// <summary>Finds a child by name, or a descendant by "a/b" path.</summary>
        public Transform Find(string aName)
        {
            Transform tCurrent = this;
            foreach (string tPart in aName.Split('/'))
            {
                Transform tNext = null;
                foreach (Transform tChild in tCurrent.mChildren)
                {
                    if (tChild.name == tPart) { tNext = tChild; break; }
                }
                if (tNext == null) return null;
                tCurrent = tNext;
            }
            return tCurrent;
        }

        public void Rotate(Vector3 aEulers, Space aRelativeTo = Space.Self)
        {
            Quaternion tTurn = Quaternion.Euler(aEulers);
            if (aRelativeTo == Space.Self) mLocalRotation = mLocalRotation * tTurn;
            else rotation = tTurn * rotation;
        }

        public void Rotate(float aX, float aY, float aZ) { Rotate(new Vector3(aX, aY, aZ)); }

        public void RotateAround(Vector3 aPoint, Vector3 aAxis, float aAngle)
        {
            Quaternion tTurn = Quaternion.AngleAxis(aAngle, aAxis);
            position = aPoint + tTurn * (position - aPoint);
            rotation = tTurn * rotation;
        }

        public void Translate(Vector3 aTranslation, Space aRelativeTo = Space.Self)
        {
            position += aRelativeTo == Space.Self ? TransformDirection(aTranslation) : aTranslation;
        }

        public void LookAt(Transform aTarget) { LookAt(aTarget.position, Vector3.up); }
        public void LookAt(Vector3 aWorldPosition) { LookAt(aWorldPosition, Vector3.up); }

        public void LookAt(Vector3 aWorldPosition, Vector3 aWorldUp)
        {
            Vector3 tForward = aWorldPosition - position;
            if (tForward.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(tForward, aWorldUp);
        }
    }

    /// <summary>A UI transform; its anchored position is its local x and y.</summary>
    public partial class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            // Unity measures anchoredPosition from the anchor reference point to the pivot, so it
            // equals local x and y only when the anchors sit at the parent's pivot. Here it always
            // mirrors localPosition.
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
    }
}
