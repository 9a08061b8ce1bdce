/*
 * Forwards begin-drag, drag and end-drag callbacks to the UILuaEvent listeners, storing the
 * PointerEventData first so drag types marked with SetPassEvent are re-sent to the parent
 * hierarchy.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UIEventDrag : UILuaEvent,IBeginDragHandler,IDragHandler,IEndDragHandler 
{
    public void OnBeginDrag(PointerEventData eventData)
    {
        this.eventData = eventData;
        CallEventDelegate(EventTriggerType.BeginDrag);
    }

    public void OnDrag(PointerEventData eventData)
    {
        this.eventData = eventData;
        CallEventDelegate(EventTriggerType.Drag);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        this.eventData = eventData;
        CallEventDelegate(EventTriggerType.EndDrag);
    }
}
