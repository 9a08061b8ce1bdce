using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// UI事件
/// </summary>
public class UIEvent : UILuaEvent,
    ICancelHandler, IDeselectHandler, IDropHandler, IInitializePotentialDragHandler, IMoveHandler,
    IPointerClickHandler, IPointerDownHandler, IPointerEnterHandler, IPointerExitHandler,
    IPointerUpHandler, IScrollHandler, ISelectHandler, ISubmitHandler, IUpdateSelectedHandler
{
    public class Trigger
    {
        public Action<GameObject> onDownEvent;
    }

    public readonly Trigger eventTrigger = new Trigger();
    public UILuaEventType eventType;

    public void OnCancel(BaseEventData eventData)
    {
    }
    public void OnDeselect(BaseEventData eventData)
    {
    }
    public void OnDrop(PointerEventData eventData)
    {
    }
    public void OnInitializePotentialDrag(PointerEventData eventData)
    {
    }
    public void OnMove(AxisEventData eventData)
    {
    }
    public void OnPointerClick(PointerEventData eventData)
    {
    }
    public void OnPointerDown(PointerEventData eventData)
    {
    }
    public void OnPointerEnter(PointerEventData eventData)
    {
    }
    public void OnPointerExit(PointerEventData eventData)
    {
    }
    public void OnPointerUp(PointerEventData eventData)
    {
    }
    public void OnScroll(PointerEventData eventData)
    {
    }
    public void OnSelect(BaseEventData eventData)
    {
    }

    public void OnUpdateSelected(BaseEventData eventData)
    {
    }

    public void OnSubmit(BaseEventData eventData)
    {
    }

    public void OnEndEdit()
    {

    }
}
