/*
 * Checks every frame for a left mouse button release outside this object's RectTransform, then
 * runs the registered action with this GameObject, or deactivates the object if no action is set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class OutRectClose : MonoBehaviour
{
    Action<GameObject> action;
    public void AddAction(Action<GameObject> action)
    {
        // Only one action is kept, so each call replaces the previous one.
        this.action = action;
    }
    void Update()
    {
        var mousePos = Input.mousePosition;
        if (Input.GetMouseButtonUp(0) && !RectTransformUtility.RectangleContainsScreenPoint(this.transform as RectTransform, mousePos))
        {
            if (action != null)
            {
                action?.Invoke(this.gameObject);
            }
            else
                this.gameObject.SetActive(false);
        }
    }
}
