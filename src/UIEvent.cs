/*
 * Routes Unity EventSystem callbacks on this object to the listeners kept by UILuaEvent. Each
 * handler first stores the incoming data in the shared eventData field, then calls
 * CallEventDelegate with the matching EventTriggerType, so listeners and the pass-through step
 * read that data. Pointer down and up also start and end the press scale, click plays the click
 * audio, and pointer down finally invokes the C# onDownEvent with this GameObject after the
 * listeners have run.
 */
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
    /// <summary>
    /// Holds a plain C# callback outside the per-type listener tables; only OnPointerDown invokes
    /// it.
    /// </summary>
    public class Trigger
    {
        public Action<GameObject> onDownEvent;
    }

    public readonly Trigger eventTrigger = new Trigger();
    public UILuaEventType eventType;

    public void OnCancel(BaseEventData eventData)
    {
        // Stored before dispatch because CallEventDelegate casts eventData to PointerEventData to
        // decide pass-through; Cancel data is a BaseEventData, so it is never passed on.
        this.eventData = eventData;
        CallEventDelegate(EventTriggerType.Cancel);
    }
    public void OnDeselect(BaseEventData eventData)
    {
        this.eventData = eventData;
        CallEventDelegate(EventTriggerType.Deselect);
    }
    public void OnDrop(PointerEventData eventData)
    {
        this.eventData = eventData;
        CallEventDelegate(EventTriggerType.Drop);
    }
    public void OnInitializePotentialDrag(PointerEventData eventData)
    {
        this.eventData = eventData;
        CallEventDelegate(EventTriggerType.InitializePotentialDrag);
    }
    public void OnMove(AxisEventData eventData)
    {
        this.eventData = eventData;
        CallEventDelegate(EventTriggerType.Move);
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        this.eventData = eventData;
        // Audio plays before the listeners, so a listener that changes clickAudioPath affects only
        // the next click.
        PlayAudio();
        CallEventDelegate(EventTriggerType.PointerClick);
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        this.eventData = eventData;
        // The scale-up tween starts before listeners run, and OnPointerUp's EndScale tweens back
        // to the scale captured in Start.
        StartScale();
        CallEventDelegate(EventTriggerType.PointerDown);
        // No delegate is assigned by default, so the null check keeps a press with no subscriber
        // from throwing.
        if (eventTrigger.onDownEvent != null)
            eventTrigger.onDownEvent(gameObject);
    }
    public void OnPointerEnter(PointerEventData eventData)
    {
        this.eventData = eventData;
        CallEventDelegate(EventTriggerType.PointerEnter);
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        this.eventData = eventData;
        CallEventDelegate(EventTriggerType.PointerExit);
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        this.eventData = eventData;
        EndScale();
        CallEventDelegate(EventTriggerType.PointerUp);
    }
    public void OnScroll(PointerEventData eventData)
    {
        this.eventData = eventData;
        CallEventDelegate(EventTriggerType.Scroll);
    }
    public void OnSelect(BaseEventData eventData)
    {
        this.eventData = eventData;
        CallEventDelegate(EventTriggerType.Select);
    }

    public void OnUpdateSelected(BaseEventData eventData)
    {
        this.eventData = eventData;
        CallEventDelegate(EventTriggerType.UpdateSelected);
    }

    public void OnSubmit(BaseEventData eventData)
    {
        this.eventData = eventData;
        CallEventDelegate(EventTriggerType.Submit);
    }

    public void OnEndEdit()
    {

    }
}
