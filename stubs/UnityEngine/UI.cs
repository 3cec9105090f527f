// Stand-in for the Unity engine's UI (UnityEngine.UI) and event system (UnityEngine.EventSystems):
// the state the game sets and reads (text, sprite, colour, fill, value, selection), and a raycast
// over the active images and texts whose rect holds the pointer. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.EventSystems
{
    public partial class UIBehaviour : MonoBehaviour { }

    /// <summary>Pointer data of a raycast.</summary>
    public partial class PointerEventData
    {
        public PointerEventData(EventSystem aEventSystem) { }
        public Vector2 position { get; set; }
    }

    public partial struct RaycastResult
    {
        public GameObject gameObject { get; set; }
    }

    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData aEventData); }
    public interface IEndDragHandler { void OnEndDrag(PointerEventData aEventData); }

    /// <summary>The UI's event system: the selected object and raycasts; it always exists.</summary>
    public partial class EventSystem : UIBehaviour
    {
        static EventSystem sCurrent;
        private GameObject mSelected;

        public static EventSystem current
        {
            get
            {
                if (sCurrent == null) sCurrent = new GameObject("EventSystem", false).AddComponent<EventSystem>();
                return sCurrent;
            }
        }

        public GameObject currentSelectedGameObject { get { return mSelected; } }
        public void SetSelectedGameObject(GameObject aSelected) { mSelected = aSelected; }

        /// <summary>The active images and texts whose rect (anchoredPosition ± sizeDelta/2) holds the pointer, topmost first.</summary>
        public void RaycastAll(PointerEventData aData, List<RaycastResult> aResults)
        {
            aResults.Clear();
            foreach (GameObject tGo in EnginePlayer.SceneObjects())
            {
                UI.Graphic tGraphic = tGo.GetComponent<UI.Graphic>();
                if (tGraphic == null || !tGraphic.enabled || !tGo.activeInHierarchy) continue;
                var tRect = (RectTransform)tGo.transform;
                Vector2 tOffset = aData.position - tRect.anchoredPosition;
                if (Mathf.Abs(tOffset.x) <= tRect.sizeDelta.x / 2f && Mathf.Abs(tOffset.y) <= tRect.sizeDelta.y / 2f) aResults.Insert(0, new RaycastResult { gameObject = tGo });
            }
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>Something the UI draws: its colour.</summary>
    public partial class Graphic : UIBehaviour
    {
        public Color color { get; set; } = Color.white;
        public void SetNativeSize() { }
    }

    public partial class Image : Graphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1f;
    }

    public partial class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public partial class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public partial class Button : Selectable { }

    public partial class Slider : Selectable
    {
        public float value { get; set; }
    }

    public partial class ScrollRect : UIBehaviour { }
}
