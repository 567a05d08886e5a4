/*
 * Calls one stored callback with its own object on each pointer click; SetOnClick replaces the
 * callback, and with none set, clicks do nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 点击监听
/// </summary>
public class UIListener : MonoBehaviour, IPointerClickHandler
{
    private System.Action<GameObject> OnClick;

    public void SetOnClick(System.Action<GameObject> onClick)
    {
        OnClick = onClick;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        OnClick?.Invoke(gameObject);
    }
}
