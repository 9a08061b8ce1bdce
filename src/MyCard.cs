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

		}

		public static void   PayCompleted(string result)
		{

		}

		public static void  PayCancel(string result)
		{

		
		}

}
