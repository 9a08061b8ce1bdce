/*
 * Exposes this UI element's begin-drag and end-drag pointer events as two assignable delegates,
 * each invoked with the event data only when set.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIScrollController : UIBehaviour, IBeginDragHandler, IEndDragHandler
{
	public delegate void ScrollEvent(PointerEventData eventData);

	public ScrollEvent EndDragEvent;
	public ScrollEvent BeginDragEvent;

	public void OnBeginDrag(PointerEventData eventData)
	{
		if(BeginDragEvent != null)
		{
			BeginDragEvent(eventData);
		}
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		if(EndDragEvent != null)
		{

			EndDragEvent(eventData);
		}
	}
}
