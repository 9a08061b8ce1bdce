// Stand-in for the standalone local-notification plugin (NotificationServices, LocalNotification, NotificationType, AlarmClock). No notification is shown: the plugin keeps what it was registered, scheduled and cancelled with.
using System;
using System.Collections.Generic;

/// <summary>
/// Registering ORs the flags and counts calls; cancelled and unregistered indices are appended in
/// call order, duplicates kept; each alarm stores its fire time as DateTime.Now plus the seconds.
/// </summary>
[Flags]
public enum NotificationType
{
    None = 0,
    Badge = 1,
    Sound = 2,
    Alert = 4,
}

public static class NotificationServices
{
    public static NotificationType registeredTypes;
    public static int registerCount;
    public static readonly List<int> cancelledIndices = new List<int>();
    public static readonly List<int> unregisteredIndices = new List<int>();

    public static void RegisterForLocalNotifications(NotificationType t)
    {
        registeredTypes |= t;
        registerCount++;
    }

    public static void CancelLocalNotification(int index)
    {
        cancelledIndices.Add(index);
    }

    public static void UnregisterForIndexedLocalNotifications(int index)
    {
        unregisteredIndices.Add(index);
    }
}

public class LocalNotification
{
    public DateTime fireDate;
    public string title;
    public string content;
    public NotificationType type;
    public int badge;
    public string subtitle;

    public LocalNotification(DateTime fireDate, string title, string content)
    {
        this.fireDate = fireDate;
        this.title = title;
        this.content = content;
    }

    public void SetNotificationData(NotificationType type, int badge, string subtitle)
    {
        this.type = type;
        this.badge = badge;
        this.subtitle = subtitle;
    }
}

public static class AlarmClock
{
    public class Entry
    {
        public DateTime time;
        public string title;
        public string content;
        public bool sound;
    }

    public static readonly List<Entry> alarms = new List<Entry>();

    public static void Alarm(long secondsFromNow, string title, string content, bool sound)
    {
        alarms.Add(new Entry { time = DateTime.Now.AddSeconds(secondsFromNow), title = title, content = content, sound = sound });
    }
}
