/*
 * A UI Graphic that builds no geometry, because Rebuild is empty, and prints a message when it is
 * clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MyMask : Graphic, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        print("点击");
    }

    public override void Rebuild(CanvasUpdate update)
    {
    }
}
