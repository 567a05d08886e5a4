// Stand-in for Unity's UI and event system (UnityEngine.UI, UnityEngine.EventSystems): not part of
// the game. Pointer events go to the handler on the object or on its nearest parent that has one; an
// exception thrown by a handler is logged, as Unity does.
using System;
using System.Linq;

namespace UnityEngine.UI
{
    public enum CanvasUpdate
    {
        PreRender
    }

    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }

        public virtual void Rebuild(CanvasUpdate update)
        {
        }
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Text : Graphic
    {
        public string text = "";
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public class PointerEventData
    {
    }

    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current;
        internal bool overUI;

        public EventSystem()
        {
            current = this;
        }

        /// <summary>True while the current pointer event was on a UI object.</summary>
        public bool IsPointerOverGameObject()
        {
            return overUI;
        }

        /// <summary>
        /// A left click at a screen point: as Unity's raycaster, the topmost active UI graphic of a canvas
        /// whose rect holds the point takes the pointer events; the input sees the click either way.
        /// </summary>
        public void Click(Vector3 screenPoint)
        {
            UI.Graphic hit = null;
            foreach (GameObject root in PlayerLoop.Roots())
            {
                if (root.GetComponent<Canvas>() != null)
                {
                    hit = root.GetComponentsInChildren<UI.Graphic>().LastOrDefault(g => g.gameObject.activeInHierarchy
                        && RectTransformUtility.RectangleContainsScreenPoint(g.rectTransform, screenPoint)) ?? hit;
                }
            }
            if (hit != null)
            {
                PointerDown(hit.gameObject);
                PointerUp(hit.gameObject);
                PointerClick(hit.gameObject);
            }
            Input.Click(screenPoint);
        }

        public void PointerDown(GameObject target)
        {
            Input.PressKey(KeyCode.Mouse0);
            Send<IPointerDownHandler>(target, h => h.OnPointerDown(new PointerEventData()));
        }

        public void PointerUp(GameObject target)
        {
            Input.ReleaseLeft();
            Send<IPointerUpHandler>(target, h => h.OnPointerUp(new PointerEventData()));
        }

        public void PointerClick(GameObject target)
        {
            Send<IPointerClickHandler>(target, h => h.OnPointerClick(new PointerEventData()));
        }

        private void Send<T>(GameObject target, Action<T> call) where T : class
        {
            overUI = true;
            Input.mousePosition = target.transform.position;
            for (Transform t = target.transform; t != null; t = t.parent)
            {
                T handler = t.GetComponent<T>();
                if (handler != null)
                {
                    try
                    {
                        call(handler);
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                    }
                    return;
                }
            }
        }
    }
}
