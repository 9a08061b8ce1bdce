using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using LuaFramework;
using LuaInterface;

/// <summary>
/// UI事件监听类
/// </summary>
public class UILuaEvent : MonoBehaviour
{
    private const float pressScale = 1.1f;
    private const float scaleDuration = 0.1f;
    public static float latestEventTime = 0;

    public string clickAudioPath;
    public bool clickScale = true;
    public object parameter;
    public BaseEventData eventData;

    Vector3 defaultScale;

    Dictionary<EventTriggerType, List<Action<UILuaEvent>>> eventDelegates = new Dictionary<EventTriggerType, List<Action<UILuaEvent>>>();
    Dictionary<EventTriggerType, List<LuaFunction>> luaEventDelegates = new Dictionary<EventTriggerType, List<LuaFunction>>();

    HashSet<EventTriggerType> passEvents = new HashSet<EventTriggerType>();

    LuaManager luaManager;

    void Start()
    {
    }

    /// <summary>
    /// 清理监听器
    /// </summary>
    public void ClearListener()
    {
    }

    public void SetColor(Color color)
    {
    }

    /// <summary>
    /// 设置监听器
    /// </summary>
    /// <param name="triggerType"></param>
    /// <param name="eventDelegate"></param>
    public void SetListener(EventTriggerType triggerType, LuaFunction eventDelegate)
    {
    }

    /// <summary>
    /// 设置事件监听器
    /// </summary>
    /// <param name="triggerType"></param>
    /// <param name="eventDelegate"></param>
    public void SetListener(EventTriggerType triggerType, Action<UILuaEvent> eventDelegate)
    {
    }

    public void SetListener(EventTriggerType triggerType, LuaFunction eventDelegate, string audioPath)
    {
        clickAudioPath = audioPath;
        SetListener(triggerType, eventDelegate);
    }

    public void SetListener(EventTriggerType triggerType, LuaFunction eventDelegate, string audioPath, bool scale)
    {
        clickScale = scale;
        SetListener(triggerType, eventDelegate, audioPath);
    }

    public void SetPassEvent(EventTriggerType triggerType)
    {
    }

    public void ClearPassEvent()
    {
    }

    protected void CallEventDelegate(EventTriggerType triggerType)
    {
    }


    public void PlayAudio()
    {
    }

    public void PlayAudio(string audioPath)
    {
        clickAudioPath = audioPath;
        PlayAudio();
    }

    public void StartScale()
    {
    }

    public void EndScale()
    {
    }

    private void PassEvent<T>(PointerEventData eventData, ExecuteEvents.EventFunction<T> function) where T : IEventSystemHandler
    {
    }

}
