/*
 * Starts a MyCard payment through MyCardSDK and sends its JSON result to one of the two Lua
 * functions that Init stores. StartPay makes sure a GameObject with the given name and a
 * MyCardReceiver exists, and passes that name to the SDK.
 */
using UnityEngine;
using System.Security.Cryptography.X509Certificates;

using System.Security;
using System.Security.Cryptography;

using System.Net.Security;
using Newtonsoft.Json;
 
using LuaInterface;





public static class MyCard
{
		static GameObject obj;
		static LuaFunction luaBuyMyCardSucceess;
		static LuaFunction luaBuyyMyCardFail;

		public static  void Init(LuaFunction success, LuaFunction fail)
		{
            
                luaBuyMyCardSucceess = success;
                luaBuyyMyCardFail = fail;
           
		}

		public static void StartPay(string iAuthCode, string ObjName, bool sandBoxMode)
		{
				// Reuses the cached object when its name matches ObjName; otherwise it creates a
				// new one and caches it.
				if (obj == null || obj.name != ObjName)
				{
						obj = new GameObject(ObjName);
						obj.AddComponent<MyCardReceiver>();
				}
				MyCardSDK.StartPay(ObjName, iAuthCode, sandBoxMode);
		}

		// ReturnCode 1 and PayResult 3: the payment went through
		public static void   PayCompleted(string result)
		{
				SDKResult r = JsonConvert.DeserializeObject<SDKResult>(result);
				// A null parse result or any other pair of codes picks the fail function; both
				// functions receive the raw JSON string.
				LuaFunction func = r != null && r.ReturnCode == "1" && r.PayResult == "3" ? luaBuyMyCardSucceess : luaBuyyMyCardFail;
				if (func != null)
						func.Call(result);
		}

		public static void  PayCancel(string result)
		{
				// A cancel result goes through the same check, so it reaches the fail function
				// unless it holds ReturnCode 1 and PayResult 3.
				PayCompleted(result);
		}

}
