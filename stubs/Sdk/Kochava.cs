// Stand-in for the Kochava analytics SDK (global KochavaSDK, Kochava.Event, Kochava.Constants, Kochava.Serialization). Analytics are not rebuilt: the SDK keeps what it was set up with and every event it was sent.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Kochava
{
    public static class Constants
    {
        public enum EventType
        {
            Custom,
        }
    }

    public class Event
    {
        private readonly string eventName;
        private readonly Dictionary<string, Dictionary<string, object>> customValues = new Dictionary<string, Dictionary<string, object>>();

        public string adCampaignID;
        public string adCampiagnName;
        public string adDeviceType;
        public string adGroupID;
        public string adGroupName;
        public string adMediationName;
        public string adNetworkName;
        public string adPlacement;
        public string adSize;
        public string adType;
        public bool checkoutAsGuest;
        public string contentId;
        public string contentType;
        public string currency;
        public long date;
        public string dateString;
        public string description;
        public string destination;
        public double duration;
        public long endDate;
        public string endDateString;
        public string itemAddedFrom;
        public int level;
        public int maxRatingValue;
        public string name;
        public string orderId;
        public string origin;
        public double price;
        public double quantity;
        public int ratingValue;
        public string receiptId;
        public string referralFrom;
        public string registrationMethod;
        public int results;
        public double score;
        public string searchTerm;
        public double spatialX;
        public double spatialY;
        public double spatialZ;
        public long startDate;
        public string startDateString;
        public bool success;
        public string userId;
        public string userName;
        public bool validated;

        public string receipt;
        public string receiptSignature;

        public Event(string eventName)
        {
            this.eventName = eventName;
        }

        public object getEventName()
        {
            return eventName;
        }

        public object getEventNameTag()
        {
            return eventName;
        }

        public Constants.EventType getEventInt()
        {
            return Constants.EventType.Custom;
        }

        public int getEventStd()
        {
            return (int)getEventInt();
        }

        /// <summary>
        /// The fields that were set, by name, as text.
        /// </summary>
        public Dictionary<string, string> getDictionary()
        {
            var values = new Dictionary<string, string>();
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object value = field.GetValue(this);
                if (value == null || (field.FieldType.IsValueType && value.Equals(Activator.CreateInstance(field.FieldType))))
                    continue;
                values[field.Name] = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            }
            foreach (var pair in customValues)
                values[pair.Key] = string.Join(",", pair.Value);
            return values;
        }

        public void Serialize(Serialization.SerializationInfo info, Serialization.StreamingContext context)
        {
            info.name = eventName;
            info.values = getDictionary();
        }

        public void SetCustomValue(string key, Dictionary<string, object> value)
        {
            customValues[key] = value;
        }

        public void setReceiptFromGooglePlayStore(string receipt, string signature)
        {
            this.receipt = receipt;
            receiptSignature = signature;
        }

        public void setReceiptFromAppleAppStoreBase64EncodedString(string receipt)
        {
            this.receipt = receipt;
        }
    }
}

namespace Kochava.Serialization
{
    public class SerializationInfo
    {
        public string name;
        public Dictionary<string, string> values;
    }

    public struct StreamingContext
    {
    }
}

public class KochavaSDK
{
    public string appGuid;
    public string partnerName;
    public int logLevel;
    public bool limitAdTracking;
    public bool retrieveAttribution;
    public bool initialized;
    public readonly Dictionary<string, Dictionary<string, object>> customKeyValuePairs = new Dictionary<string, Dictionary<string, object>>();
    /// <summary>
    /// Every event sent, in order.
    /// </summary>
    public readonly List<Kochava.Event> sentEvents = new List<Kochava.Event>();

    /// <summary>
    /// Only sets the initialized flag, unlike the Kochava SDK, whose start-up begins tracking and
    /// contacts its analytics service; no tracker runs here.
    /// </summary>
    public void Initialize()
    {
        initialized = true;
    }

    public void SetAppGuid(string guid)
    {
        appGuid = guid;
    }

    public void SetAppGuid(string guid, string partnerName)
    {
        appGuid = guid;
        this.partnerName = partnerName;
    }

    public void SetLogLevel(int level)
    {
        logLevel = level;
    }

    public void SetLogLevel(int level, string partnerName)
    {
        logLevel = level;
        this.partnerName = partnerName;
    }

    public void SetAppLimitAdTracking(bool b)
    {
        limitAdTracking = b;
    }

    public void SetRetrieveAttribution()
    {
        retrieveAttribution = true;
    }

    public void SetCustomKeyValuePair(string key, Dictionary<string, object> value)
    {
        customKeyValuePairs[key] = value;
    }

    /// <summary>
    /// Only appends e to sentEvents, unlike the Kochava SDK, which sends the event on to its
    /// analytics service; nothing leaves the process.
    /// </summary>
    public void SendEvent(Kochava.Event e)
    {
        sentEvents.Add(e);
    }

    /// <summary>
    /// The bool argument is ignored, and the event is only recorded exactly as by the one-argument
    /// overload.
    /// </summary>
    public void SendEvent(Kochava.Event e, bool b)
    {
        sentEvents.Add(e);
    }
}
