/*
 * Base for UI event components: keeps per-event-type lists of C# and Lua callbacks, plays click
 * audio and press scaling, and can forward pointer events to the parent. Subclasses store the
 * incoming data in eventData and then call CallEventDelegate, which runs C# callbacks first, Lua
 * callbacks second, and finally, if the type was marked with SetPassEvent and the data is pointer
 * data, executes the same event on the parent hierarchy. latestEventTime is static, so it holds
 * the time of the last event dispatched by any instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using LuaFramework;
using LuaInterface;
using DG.Tweening;

/// <summary>
/// UI事件监听类
/// </summary>
public class UILuaEvent : MonoBehaviour
{
    /// <summary>
    /// StartScale multiplies defaultScale by this, so (1,1,1) becomes (1.1,1.1,1.1) while pressed.
    /// </summary>
    private const float pressScale = 1.1f;
    private const float scaleDuration = 0.1f;
    public static float latestEventTime = 0;

    public string clickAudioPath;
    public bool clickScale = true;
    public object parameter;
    public BaseEventData eventData;

    /// <summary>
    /// Captured once in Start; EndScale always returns to this value, whatever the scale is changed
    /// to later.
    /// </summary>
    Vector3 defaultScale;

    Dictionary<EventTriggerType, List<Action<UILuaEvent>>> eventDelegates = new Dictionary<EventTriggerType, List<Action<UILuaEvent>>>();
    Dictionary<EventTriggerType, List<LuaFunction>> luaEventDelegates = new Dictionary<EventTriggerType, List<LuaFunction>>();

    HashSet<EventTriggerType> passEvents = new HashSet<EventTriggerType>();

    LuaManager luaManager;

    void Start()
    {
        defaultScale = transform.localScale;
    }

    /// <summary>
    /// 清理监听器
    /// </summary>
    public void ClearListener()
    {
        // Pass-through types are kept; ClearPassEvent clears those separately.
        eventDelegates.Clear();
        luaEventDelegates.Clear();
    }

    public void SetColor(Color color)
    {
        // Without an includeInactive argument this colours this object and its active children
        // only.
        foreach (UnityEngine.UI.Graphic graphic in GetComponentsInChildren<UnityEngine.UI.Graphic>())
            graphic.color = color;
    }

    /// <summary>
    /// 设置监听器
    /// </summary>
    /// <param name="triggerType"></param>
    /// <param name="eventDelegate"></param>
    public void SetListener(EventTriggerType triggerType, LuaFunction eventDelegate)
    {
        AddListener(luaEventDelegates, triggerType, eventDelegate);
    }

    /// <summary>
    /// 设置事件监听器
    /// </summary>
    /// <param name="triggerType"></param>
    /// <param name="eventDelegate"></param>
    public void SetListener(EventTriggerType triggerType, Action<UILuaEvent> eventDelegate)
    {
        AddListener(eventDelegates, triggerType, eventDelegate);
    }

    /// <summary>
    /// A delegate already listed for that type is not added again, using the type's equality, so
    /// registering twice does not call it twice.
    /// </summary>
    static void AddListener<T>(Dictionary<EventTriggerType, List<T>> delegates, EventTriggerType triggerType, T eventDelegate)
    {
        List<T> list;
        if (!delegates.TryGetValue(triggerType, out list))
            delegates[triggerType] = list = new List<T>();
        if (!list.Contains(eventDelegate))
            list.Add(eventDelegate);
    }

    public void SetListener(EventTriggerType triggerType, LuaFunction eventDelegate, string audioPath)
    {
        // clickAudioPath belongs to the whole component, so this changes the click sound for every
        // event type, not just triggerType.
        clickAudioPath = audioPath;
        SetListener(triggerType, eventDelegate);
    }

    public void SetListener(EventTriggerType triggerType, LuaFunction eventDelegate, string audioPath, bool scale)
    {
        // Like the audio path, clickScale applies to the whole component.
        clickScale = scale;
        SetListener(triggerType, eventDelegate, audioPath);
    }

    public void SetPassEvent(EventTriggerType triggerType)
    {
        passEvents.Add(triggerType);
    }

    public void ClearPassEvent()
    {
        passEvents.Clear();
    }

    /// <summary>
    /// 调用监听器, 再把设为穿透的指针事件传给父节点
    /// </summary>
    protected void CallEventDelegate(EventTriggerType triggerType)
    {
        // Set before the lookups, so event types with no listeners still update the time.
        latestEventTime = Time.time;
        List<Action<UILuaEvent>> actions;
        if (eventDelegates.TryGetValue(triggerType, out actions))
            foreach (Action<UILuaEvent> action in actions.ToArray())
                action(this);
        List<LuaFunction> functions;
        if (luaEventDelegates.TryGetValue(triggerType, out functions))
            foreach (LuaFunction function in functions.ToArray())
                function.Call(this);

        // Non-pointer data, such as Select, Submit or Move events, is never passed on, and types
        // not in the switch below fall through untouched.
        PointerEventData data = eventData as PointerEventData;
        if (data == null || !passEvents.Contains(triggerType))
            return;
        switch (triggerType)
        {
            case EventTriggerType.PointerEnter: PassEvent(data, ExecuteEvents.pointerEnterHandler); break;
            case EventTriggerType.PointerExit: PassEvent(data, ExecuteEvents.pointerExitHandler); break;
            case EventTriggerType.PointerDown: PassEvent(data, ExecuteEvents.pointerDownHandler); break;
            case EventTriggerType.PointerUp: PassEvent(data, ExecuteEvents.pointerUpHandler); break;
            case EventTriggerType.PointerClick: PassEvent(data, ExecuteEvents.pointerClickHandler); break;
            case EventTriggerType.InitializePotentialDrag: PassEvent(data, ExecuteEvents.initializePotentialDrag); break;
            case EventTriggerType.BeginDrag: PassEvent(data, ExecuteEvents.beginDragHandler); break;
            case EventTriggerType.Drag: PassEvent(data, ExecuteEvents.dragHandler); break;
            case EventTriggerType.EndDrag: PassEvent(data, ExecuteEvents.endDragHandler); break;
            case EventTriggerType.Drop: PassEvent(data, ExecuteEvents.dropHandler); break;
            case EventTriggerType.Scroll: PassEvent(data, ExecuteEvents.scrollHandler); break;
        }
    }

    public void PlayAudio()
    {
        if (!string.IsNullOrEmpty(clickAudioPath))
            LuaHelper.GetSoundManager().PlaySound(clickAudioPath);
    }

    public void PlayAudio(string audioPath)
    {
        clickAudioPath = audioPath;
        PlayAudio();
    }

    public void StartScale()
    {
        ScaleTo(defaultScale * pressScale);
    }

    public void EndScale()
    {
        ScaleTo(defaultScale);
    }

    void ScaleTo(Vector3 scale)
    {
        // With clickScale false neither press nor release tweens; otherwise the tween runs from
        // the current scale over scaleDuration seconds.
        if (clickScale)
            DOTween.To(() => transform.localScale, x => transform.localScale = x, scale, scaleDuration);
    }

    private void PassEvent<T>(PointerEventData eventData, ExecuteEvents.EventFunction<T> function) where T : IEventSystemHandler
    {
        // Starts at the parent so this object's own handlers do not run again; ExecuteHierarchy
        // runs the event on the first ancestor that handles it.
        if (transform.parent != null)
            ExecuteEvents.ExecuteHierarchy(transform.parent.gameObject, eventData, function);
    }

}
