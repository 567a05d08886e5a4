// Stand-in for Unity's UI and event system (UnityEngine.UI, UnityEngine.EventSystems): not part of
// the game. Pointer events go to the handler on the object or on its nearest parent that has one.
using System;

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
                    call(handler);
                    return;
                }
            }
        }
    }
}
