/*
 * Binds the Kochava.Event type for Lua. Register builds its class table, where the function named
 * Event creates a new instance from one string, and every other entry takes the event object in
 * the first stack slot. Getters push one value back and return 1. Setters convert one Lua value to
 * string, bool, int, long or double, copy it into the member of the same name, and return 0. Each
 * wrapper checks its own argument count and raises a Lua error naming the member on a mismatch,
 * and .NET exceptions are caught and raised as Lua errors. A script can therefore create an event,
 * fill it through the set_ functions and pass it to the SDK wrapper's SendEvent.
 */
using System;
using LuaInterface;
using System.Collections.Generic;

public class Kochava_EventWrap
{
    /// <summary>
    /// Some Lua-side names differ from the C# ones: setCustomValue maps to SetCustomValue. The set_
    /// entries are registered as plain functions rather than property setters, so a script writes
    /// ev:set_price(9.99), not ev.price = 9.99. Only the five get functions push values back to
    /// Lua, and none of the set_ members have a getter registered here.
    /// </summary>
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(Kochava.Event), null);
        L.RegFunction("Event", _CreateKochava_Event);
        L.RegFunction("Serialize", Serialize);
        L.RegFunction("getEventName", getEventName);
        L.RegFunction("getEventNameTag", getEventNameTag);
        L.RegFunction("getEventInt", getEventInt);
        L.RegFunction("getEventStd", getEventStd);
        L.RegFunction("getDictionary", getDictionary);
        L.RegFunction("setCustomValue", SetCustomValue);
        L.RegFunction("setReceiptFromGooglePlayStore", setReceiptFromGooglePlayStore);
        L.RegFunction("setReceiptFromAppleAppStoreBase64EncodedString", setReceiptFromAppleAppStoreBase64EncodedString);
        L.RegFunction("set_checkoutAsGuest", set_checkoutAsGuest);
        L.RegFunction("set_contentId", set_contentId);
        L.RegFunction("set_contentType", set_contentType);
        L.RegFunction("set_currency", set_currency);
        L.RegFunction("set_dateString", set_dateString);
        L.RegFunction("set_date", set_date);
        L.RegFunction("set_description", set_description);
        L.RegFunction("set_destination", set_destination);
        L.RegFunction("set_duration", set_duration);
        L.RegFunction("set_endDateString", set_endDateString);
        L.RegFunction("set_endDate", set_endDate);
        L.RegFunction("set_itemAddedFrom", set_itemAddedFrom);
        L.RegFunction("set_level", set_level);
        L.RegFunction("set_maxRatingValue", set_maxRatingValue);
        L.RegFunction("set_name", set_name);
        L.RegFunction("set_orderId", set_orderId);
        L.RegFunction("set_origin", set_origin);
        L.RegFunction("set_price", set_price);
        L.RegFunction("set_quantity", set_quantity);
        L.RegFunction("set_ratingValue", set_ratingValue);
        L.RegFunction("set_receiptId", set_receiptId);
        L.RegFunction("set_referralFrom", set_referralFrom);
        L.RegFunction("set_registrationMethod", set_registrationMethod);
        L.RegFunction("set_results", set_results);
        L.RegFunction("set_score", set_score);
        L.RegFunction("set_searchTerm", set_searchTerm);
        L.RegFunction("set_spatialX", set_spatialX);
        L.RegFunction("set_spatialY", set_spatialY);
        L.RegFunction("set_spatialZ", set_spatialZ);
        L.RegFunction("set_startDateString", set_startDateString);
        L.RegFunction("set_startDate", set_startDate);
        L.RegFunction("set_success", set_success);
        L.RegFunction("set_userId", set_userId);
        L.RegFunction("set_userName", set_userName);
        L.RegFunction("set_validated", set_validated);
        L.RegFunction("set_adNetworkName", set_adNetworkName);
        L.RegFunction("set_adMediationName", set_adMediationName);
        L.RegFunction("set_adDeviceType", set_adDeviceType);
        L.RegFunction("set_adPlacement", set_adPlacement);
        L.RegFunction("set_adType", set_adType);
        L.RegFunction("set_adCampaignID", set_adCampaignID);
        L.RegFunction("set_adCampiagnName", set_adCampiagnName);
        L.RegFunction("set_adSize", set_adSize);
        L.RegFunction("set_adGroupName", set_adGroupName);
        L.RegFunction("set_adGroupID", set_adGroupID);
        L.EndClass();
    }

    /// <summary>
    /// This is the constructor entry. It accepts exactly one argument, the event name string, so it
    /// must be called with dot syntax and a single string. A colon call adds the class table as an
    /// extra argument, gives a count of 2 and takes the error branch.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateKochava_Event(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                string arg0 = ToLua.CheckString(L, 1);
                Kochava.Event obj = new Kochava.Event(arg0);
                // The new event is pushed as userdata, which is the single result behind the
                // return value of 1.
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Kochava.Event.Kochava.Event");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Serialize(IntPtr L)
    {
        try
        {
            // Reads a SerializationInfo object from slot 2, then a StreamingContext from slot 3
            // through the generic StackTraits checker used for that struct type.
            Kochava.Serialization.SerializationInfo arg0 = (Kochava.Serialization.SerializationInfo)ToLua.CheckObject<Kochava.Serialization.SerializationInfo>(L, 2);
            Kochava.Serialization.StreamingContext arg1 = StackTraits<Kochava.Serialization.StreamingContext>.Check(L, 3);
            // The count is checked only after both arguments are read, so a type error in slot 2
            // or 3 is reported first. Self is fetched last.
            ToLua.CheckArgsCount(L, 3);
            Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
            obj.Serialize(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Only the receiver is allowed. The result is typed as object and pushed with PushSealed as
    /// one result, so Lua gets whatever getEventName returns.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int getEventName(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                object o = obj.getEventName();
                ToLua.PushSealed(L, o);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.getEventName");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Same shape as getEventName: exactly one slot, one pushed result through PushSealed, and an
    /// error naming getEventNameTag for any other count.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int getEventNameTag(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                object o = obj.getEventNameTag();
                ToLua.PushSealed(L, o);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.getEventNameTag");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// The EventType result goes through ToLua.Push, unlike getEventStd, which pushes a plain Lua
    /// integer with lua_pushinteger.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int getEventInt(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                Kochava.Constants.EventType o = obj.getEventInt();
                ToLua.Push(L, o);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.getEventInt");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Returns the int from getEventStd as a Lua integer. This is the only getter here that pushes
    /// through LuaDLL directly.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int getEventStd(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                int o = obj.getEventStd();
                LuaDLL.lua_pushinteger(L, o);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.getEventStd");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// The dictionary is pushed with PushObject as a reference to the .NET object, not converted
    /// into a Lua table. Lua reads it through whatever Dictionary bindings are registered.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int getDictionary(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                Dictionary<string, string> o = obj.getDictionary();
                ToLua.PushObject(L, o);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.getDictionary");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Registered in Lua as setCustomValue. As in the SDK wrapper's SetCustomKeyValuePair, slots 2
    /// and 3 are type-checked before the count is enforced. Slot 3 is read as a
    /// Dictionary&lt;string, object&gt; object reference.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetCustomValue(IntPtr L)
    {
        try
        {
            string arg0 = ToLua.CheckString(L, 2);
            Dictionary<string, object> arg1 = (Dictionary<string, object>)ToLua.CheckObject(L, 3, typeof(Dictionary<string, object>));
            ToLua.CheckArgsCount(L, 3);
            Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
            obj.SetCustomValue(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes two strings after self. Both are read before CheckArgsCount confirms there are exactly
    /// three slots, and the event is fetched only after that.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int setReceiptFromGooglePlayStore(IntPtr L)
    {
        try
        {
            string arg0 = ToLua.CheckString(L, 2);
            string arg1 = ToLua.CheckString(L, 3);
            ToLua.CheckArgsCount(L, 3);
            Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
            obj.setReceiptFromGooglePlayStore(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes one string after self. The string is read before the count check, so a non-string in
    /// slot 2 reports a type error even if extra arguments follow.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int setReceiptFromAppleAppStoreBase64EncodedString(IntPtr L)
    {
        try
        {
            string arg0 = ToLua.CheckString(L, 2);
            ToLua.CheckArgsCount(L, 2);
            Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
            obj.setReceiptFromAppleAppStoreBase64EncodedString(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Stores a Lua boolean into checkoutAsGuest. Only ev:set_checkoutAsGuest(true) gives a count
    /// of 2. luaL_checkboolean raises a type error for nil or a number in slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_checkoutAsGuest(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
                obj.checkoutAsGuest = arg0;
                return 0;
            }
            else
            {
                // The error text names the member without the set_ prefix, as in the other setters
                // below.
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.checkoutAsGuest");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Copies a string into contentId. Exactly two slots, self and the value, are accepted. One or
    /// three slots go to the error branch, so extra arguments are never silently ignored.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_contentId(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // The count is checked before any type check in these setters, so a call with the
            // wrong number of arguments always gets the member-named error.
            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.contentId = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.contentId");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Sets contentType from slot 2 through CheckString. The same self-plus-one-value shape applies
    /// to every set_ wrapper in this class.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_contentType(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.contentType = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.contentType");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Sets currency from a string. This wrapper does no format check of its own, so validation, if
    /// any, is left to the event.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_currency(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.currency = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.currency");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Writes dateString only. The numeric date member is a separate member with its own wrapper,
    /// set_date.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_dateString(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.dateString = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.dateString");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Reads slot 2 as a Lua number, which is a double, and casts it to long, truncating toward
    /// zero: 12.75 becomes 12 and -3.5 becomes -3. Whole numbers larger than 2^53 may already have
    /// lost precision in the double before the cast.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_date(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                long arg0 = (long)LuaDLL.luaL_checknumber(L, 2);
                obj.date = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.date");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Sets description from a string. With any count other than 2 nothing is assigned, and the
    /// error names Kochava.Event.description.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_description(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.description = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.description");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Assigns destination. As with the other string setters, slot 2 is type-checked only after the
    /// count has matched.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_destination(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.destination = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.destination");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Passes the Lua number through as a double with no conversion, so a fraction such as 1.25 is
    /// kept, unlike in the int and long setters.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_duration(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                double arg0 = LuaDLL.luaL_checknumber(L, 2);
                obj.duration = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.duration");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Stores endDateString as given. It is independent of endDate, which takes a number through
    /// its own wrapper.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_endDateString(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.endDateString = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.endDateString");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Uses the same truncating double-to-long conversion as set_date, so 99.9 stores 99.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_endDate(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                long arg0 = (long)LuaDLL.luaL_checknumber(L, 2);
                obj.endDate = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.endDate");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Sets itemAddedFrom from the string in slot 2. A count other than 2 raises the member-named
    /// error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_itemAddedFrom(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.itemAddedFrom = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.itemAddedFrom");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Casts the Lua number to int, dropping the fraction toward zero, so 3.7 stores level 3. A
    /// value outside the int range gives an unspecified result under C#'s default unchecked
    /// conversion rather than an exception.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_level(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
                obj.level = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.level");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Uses the same int conversion as set_level: 5.0 stores 5 and 4.99 stores 4. Nothing here
    /// compares it with ratingValue.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_maxRatingValue(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
                obj.maxRatingValue = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.maxRatingValue");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Assigns the name member from a string in slot 2, using the same two-slot rule as the other
    /// setters.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_name(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.name = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.name");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Sets orderId from a string. The event object is fetched from slot 1 before the value is
    /// read.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_orderId(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.orderId = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.orderId");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Sets origin from the string in slot 2. Any other argument count leaves the event unchanged.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_origin(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.origin = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.origin");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Keeps price as a double, so 9.99 is stored to double precision with no rounding in this
    /// wrapper.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_price(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                double arg0 = LuaDLL.luaL_checknumber(L, 2);
                obj.price = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.price");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// quantity is a double here, so 2.5 is stored as 2.5 rather than truncated as it would be in
    /// set_results or set_level.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_quantity(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                double arg0 = LuaDLL.luaL_checknumber(L, 2);
                obj.quantity = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.quantity");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Truncates toward zero to int, so a rating of 4.5 is stored as 4. Set maxRatingValue
    /// separately through its own call.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_ratingValue(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
                obj.ratingValue = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.ratingValue");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Sets receiptId from a string. This is separate from the two receipt functions above, which
    /// pass their strings to methods rather than to a member.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_receiptId(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.receiptId = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.receiptId");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Sets referralFrom from the string in slot 2. The same count and type checks apply as for the
    /// other string setters.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_referralFrom(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.referralFrom = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.referralFrom");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Sets registrationMethod from the string in slot 2. A count other than 2 raises the error
    /// naming this member.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_registrationMethod(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.registrationMethod = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.registrationMethod");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Casts the number to int with truncation, so 10.9 stores 10 results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_results(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
                obj.results = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.results");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Stores score as a double, so fractional scores keep their fraction.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_score(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                double arg0 = LuaDLL.luaL_checknumber(L, 2);
                obj.score = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.score");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Sets searchTerm from the string in slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_searchTerm(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.searchTerm = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.searchTerm");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Stores spatialX as a double. The three spatial setters are separate calls, each with its own
    /// count check, so setting one leaves the others to their own calls.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_spatialX(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                double arg0 = LuaDLL.luaL_checknumber(L, 2);
                obj.spatialX = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.spatialX");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Stores spatialY as a double taken directly from the Lua number.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_spatialY(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                double arg0 = LuaDLL.luaL_checknumber(L, 2);
                obj.spatialY = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.spatialY");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Stores spatialZ as a double, following the same rule as spatialX and spatialY.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_spatialZ(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                double arg0 = LuaDLL.luaL_checknumber(L, 2);
                obj.spatialZ = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.spatialZ");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Stores startDateString. It is independent of the numeric startDate set below.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_startDateString(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.startDateString = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.startDateString");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Truncates the Lua number to long, as set_date and set_endDate do, so 7.9 stores 7.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_startDate(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                long arg0 = (long)LuaDLL.luaL_checknumber(L, 2);
                obj.startDate = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.startDate");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Stores a Lua boolean into success. Values that are not booleans raise a type error from
    /// luaL_checkboolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_success(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
                obj.success = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.success");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Sets userId from the string in slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_userId(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.userId = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.userId");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Sets userName from the string in slot 2, using the same two-slot rule.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_userName(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.userName = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.userName");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Stores a Lua boolean into validated. Like the other boolean setters, only true or false is
    /// accepted in slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_validated(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
                obj.validated = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.validated");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// This is the first of ten ad-related string setters. Each copies slot 2 into the member of
    /// the same name and rejects any count other than 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_adNetworkName(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.adNetworkName = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.adNetworkName");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Sets adMediationName from the string in slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_adMediationName(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.adMediationName = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.adMediationName");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Sets adDeviceType from the string in slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_adDeviceType(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.adDeviceType = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.adDeviceType");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Sets adPlacement from the string in slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_adPlacement(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.adPlacement = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.adPlacement");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Sets adType from the string in slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_adType(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.adType = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.adType");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Sets adCampaignID as a string, not a number, so a numeric Lua value is handed to CheckString
    /// rather than converted by luaL_checknumber.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_adCampaignID(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.adCampaignID = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.adCampaignID");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// The Lua name is spelled exactly like the C# member, so scripts must call set_adCampiagnName
    /// with that spelling.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_adCampiagnName(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.adCampiagnName = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.adCampiagnName");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Sets adSize from the string in slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_adSize(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.adSize = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.adSize");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Sets adGroupName from the string in slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_adGroupName(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.adGroupName = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.adGroupName");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// This is the last registered setter. It assigns adGroupID from a string, with the same count
    /// check and exception handling as the rest.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_adGroupID(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Kochava.Event obj = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.adGroupID = arg0;
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Kochava.Event.adGroupID");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
