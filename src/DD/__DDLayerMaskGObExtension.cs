using UnityEngine;

namespace DD
{
    /// <summary>
    /// Layer helpers for GameObjects.
    /// </summary>
    public static class __DDLayerMaskGObExtension
    {
        /// <summary>
        /// Gives the object and all its descendants its parent's layer, so an effect placed under
        /// a UI or 3D parent is seen by that parent's camera.
        /// </summary>
        public static void ddexSetLayer把父Layer赋给本对象及其子孙(this GameObject aGameObject)
        {
            Transform lParent = aGameObject.transform.parent;
            if (lParent != null)
            {
                SetLayer(aGameObject.transform, lParent.gameObject.layer);
            }
        }

        private static void SetLayer(Transform aTransform, int aLayer)
        {
            aTransform.gameObject.layer = aLayer;
            for (int i = 0; i < aTransform.childCount; i++)
            {
                SetLayer(aTransform.GetChild(i), aLayer);
            }
        }
    }
}
