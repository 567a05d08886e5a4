/*
 * Repeats a callback while a pointer is held: a press runs BeforeOnDown, then registers OnDown on
 * the Update event so it runs each update. Release unregisters it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UIListener2 : MonoBehaviour,IPointerDownHandler,IPointerUpHandler
{
    private System.Action<object> OnDown;
    private System.Action BeforeOnDown;

    public void SetBeforeOnDown(System.Action callBack)
    {
        BeforeOnDown = callBack;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        BeforeOnDown?.Invoke();
        // SetOnDown must be called before the press, since release removes this same delegate.
        EventManager.RegistEvent(EventType.Update, OnDown);
    }
    public void SetOnDown(System.Action<object> onDown)
    {
        OnDown = onDown;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        EventManager.UnRegistEvent(EventType.Update, OnDown);
    }
}
