using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using DG.Tweening;
using System.IO;
using System.Security.Cryptography;
using calnobex;

namespace LuaFramework {
    public static class LuaHelper {
        #region 常用method
        /// <summary>
        /// 查找对象
        /// </summary>
        public static System.Type GetType(string classname) {
            Assembly assembly = Assembly.Load("Assembly-CSharp");
            System.Type t = assembly.GetType(classname);
            return t;
        }
        /// <summary>
        /// 面板管理器
        /// </summary>
        public static PanelManager GetPanelManager() {
            return AppFacade.Instance.GetManager<PanelManager>(ManagerName.Panel);
        }
        /// <summary>
        /// 资源管理器
        /// </summary>
        public static ResourceManager GetResManager() {
            return AppFacade.Instance.GetManager<ResourceManager>(ManagerName.Resource);
        }
        /// <summary>
        /// 网络器
        /// </summary>
        public static NetworkManager GetNetManager() {
            return AppFacade.Instance.GetManager<NetworkManager>(ManagerName.Network);
        }
        /// <summary>
        /// 声音管理器
        /// </summary>
        public static SoundManager GetSoundManager() {
            return AppFacade.Instance.GetManager<SoundManager>(ManagerName.Sound);
        }
        /// <summary>
        /// 获取对象池
        /// </summary>
        public static ObjectPoolManager GetPoolManager() {
            return AppFacade.Instance.GetManager<ObjectPoolManager>(PoolManagerName.Pool);
        }

      

        /// <summary>
        /// 添加到线程队列中
        /// </summary>
        public static void OnCallLuaFunc(LuaByteBuffer data, LuaFunction func) {
            ThreadEvent e = new ThreadEvent();
            e.Key = NotiConst.UPDATE_EXTRACT;
            e.evData = data.buffer;
            ThreadManager.AddEvent(e, func);
        }

        public static void OnJsonCallFunc(string data, LuaFunction func) {
            ThreadEvent ev = new ThreadEvent();
            ev.Key = NotiConst.LIST_READFILE;
            ev.evParams.Add(data);
            ThreadManager.AddEvent(ev, func);
        }
        #endregion
      
        #region 自定义setting与define块
        public static readonly TextureFormat TextureFormat_RGB24 = TextureFormat.RGB24;
        public static readonly TextureFormat TextureFormat_RGBA4444 = TextureFormat.RGBA4444;
        static HashSet<string> defines = new HashSet<string> ();
        private static bool initNotification;
        private static List<int> notificationIndex;

        static LuaHelper () {
            Encoding.RegisterProvider (CodePagesEncodingProvider.Instance);
            InitAppDefine ();
        }

        private static void InitAppDefine () {
            int count = Setting.compileDefine.Count;

            for (int i = 0; i < count; i++) {
                defines.Add (Setting.compileDefine[i]);
            }
        }

        public static bool CheckDefine (string define) {
            return defines.Contains (define);
        }

        public static bool IsApplePlatform {
            get {
                return 
#if APPLE_PLATFORM_DEFINE
                true;
#else
                false;
#endif
            }
        }

        public static bool IsAndroidPlatform {
            get {
                return
#if ANDROID_PLATFORM_DEFINE
                true;
#else
                false;
#endif
            }
        }

        public static bool IsStandalone {
            get {
                return
#if STANDALONE_PLATFORM_DEFINE
                true;
#else
                false;
#endif
            }
        }

        public static bool IsMacOS {
            get {
                return
#if MACOS_DEFINE
                true;
#else
                false;
#endif
            }
        }

        public static bool IsEditor {
            get {
                return
#if UNITY_EDITOR
                true;
#else
                false;
#endif
            }
        }

        #endregion

        #region 自定义xml method
        //byte to color
        public static Color GetColor (byte r, byte g, byte b, byte a) {
            Color color = new Color ((float) r / 255, (float) g / 255, (float) b / 255, (float) a / 255);

            return color;
        }

        /// <summary>
        /// 设置颜色
        /// </summary>
        public static void SetColor (object uiComponent, Color color) {
            bool bResult = true;

            if (uiComponent is Graphic) {
                Graphic graphic = uiComponent as Graphic;

                if (graphic as Text) {
                    graphic.GetComponent<Text> ().color = color;
                } else if (graphic as Image) {
                    graphic.GetComponent<Image> ().color = color;
                }
            } else {
                bResult = false;
            }

            if (!bResult) {
                Debug.LogError ("Can't cast " + uiComponent.ToString ());
            }
        }

        public static void Quit () {
            Application.Quit ();
        }

        public static void DoTweenMove (Transform trans, Vector3 targetPos, float time) {
            DOTween.To (() => trans.position, x => trans.position = x, targetPos, time);
        }
        public static void DoTweenLocalMove (Transform trans, Vector3 targetPos, float time) {
            DOTween.To (() => trans.localPosition, x => trans.localPosition = x, targetPos, time);
        }
        public static void DoTweenAnchoredPosition (RectTransform trans, Vector2 targetPos, float time) {
            DOTween.To (() => trans.anchoredPosition, x => trans.anchoredPosition = x, targetPos, time);
        }
        public static void DoTweenDOJumpUI (RectTransform transRect, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping) {
            transRect.DOJumpUI (endValue, jumpPower, numJumps, duration, snapping);
        }

        public static void DoTweenDOScale (RectTransform transRect, float endValue, float duration) {
            transRect.DOScale (endValue, duration);
        }

        public static void AddInputFieldValueChangeEvent (InputField inputField, LuaFunction luaFunction) {
            inputField.onValueChanged.AddListener (delegate (String str) {
                luaFunction.Call (str);
            });
        }

        public static double GetTotalSeconds (TimeSpan timeSpan) {
            return timeSpan.TotalSeconds;
        }

        public static Encoding GetEncoding (int codepage) {
            Encoding encode = Encoding.GetEncoding (codepage);
            return encode;
        }

        public static byte[] ToUTF8Bytes (string value) {
            return Encoding.UTF8.GetBytes (value);
        }
        public static byte[] ToDefultBytes (string value) {
            return Encoding.Default.GetBytes (value);
        }

        public static string BytesToString (Encoding encoding, byte[] bytes) {
            return encoding.GetString (bytes);
        }

        public static byte[] StringToBytes (Encoding encoding, string s) {
            return encoding.GetBytes (s);
        }

        public static string StringTrim (string text) {
            return text.Trim ();
        }

        public static string SaveFilePanel (string title, string directory, string defaultName, string extension) {
            return unityEditor.UnityEditorWindow.SaveFilePanel (title, directory, defaultName, extension);
        }

        public static string OpenFolderPanel (string title, string folder, string defaultName) {
            return unityEditor.UnityEditorWindow.OpenFolderPanel (title, folder, defaultName);
        }

        //long 类型转为string
        public static string Int64ToString (byte[] bytes) {
            byte[] bytesTemp = (byte[])bytes.Clone();
            Array.Reverse (bytesTemp);
            long i = BitConverter.ToInt64 (bytesTemp, 0);

            return i.ToString ();
        }

        public static byte[] StringToInt64 (string s) {
            long i = long.Parse (s);
            byte[] number = BitConverter.GetBytes (i);
            Array.Reverse (number);

            return number;
        }

        public static string MD5 (string value) {
            MD5 md5Service = System.Security.Cryptography.MD5.Create ();
            byte[] valueArray = Encoding.UTF8.GetBytes (value);
            byte[] md5Array = md5Service.ComputeHash (valueArray);

            StringBuilder strBuilder = new StringBuilder ();

            for (int i = 0; i < md5Array.Length; i++) {
                strBuilder.Append (md5Array[i].ToString ("x2"));
            }

            return strBuilder.ToString ();
        }

        public static string GetVersion () {
            return Application.version;
        }

        //SimpleDiskUtils

        public static bool IsSimpleDiskUtilsWork () {
            return unityEditor.SimpleDiskUtils.isPlugIn;
        }

        /// <summary>
        /// 返回可用空间单位兆
        /// </summary>
        public static int GetAvailableSpace () {
            return unityEditor.SimpleDiskUtils.getAvailableSpace ();
        }

        public static Transform FindChildRecursively (Transform transform, string name, bool includeInactive) {
            Transform child = transform.Find (name);
            if (child != null && (includeInactive || child.gameObject.activeInHierarchy)) {
                return child;
            }

            foreach (Transform item in transform) {
                if (!includeInactive && !item.gameObject.activeInHierarchy) {
                    continue;
                }

                child = FindChildRecursively (item, name, includeInactive);

                if (child != null) {
                    return child;
                }
            }

            return null;
        }

        public static Transform[] FindChildsRecursively (Transform transform, string name, bool includeInactive) {
            List<Transform> results = new List<Transform> ();

            Transform child = transform.Find (name);

            if (child != null && (includeInactive || child.gameObject.activeInHierarchy)) {
                results.Add (child);
            }

            foreach (Transform item in transform) {
                if (!includeInactive && !item.gameObject.activeInHierarchy) {
                    continue;
                }

                Transform[] childs = FindChildsRecursively (item, name, includeInactive);

                if (childs != null) {
                    results.AddRange (childs);
                }
            }

            return results.ToArray ();
        }

        public static Vector2 GetRectTransformCenter (RectTransform rt) {
            Vector3 pos = rt.localPosition;
            Vector2 size = rt.rect.size;

            return new Vector2 (pos.x + size.x / 2, pos.y + size.y / 2);
        }
        public static Vector2 GetRectTransformSize (RectTransform rt) {
            Vector2 size = rt.rect.size;

            return new Vector2 (size.x, size.y);
        }

        public static void LogLuaCallstack (IntPtr L, string message) {
            LuaDLL.luaL_traceback (L, L, message, 1);
            string str = LuaDLL.lua_tostring (L, -1);
            LuaDLL.lua_settop (L, -2);
            Debug.Log (str);
        }

        public static void SetChildsActive(GameObject gameObject, bool active) {
            if (gameObject != null) {
                // Apply to all children
                for (int i = 0; i < gameObject.transform.childCount; i++) {
                    Transform child = gameObject.transform.GetChild(i);
                    if (child != null) {
                        child.gameObject.SetActive(active);
                    }
                }
            }
        }

        public static string GetTextByID(uint id) {
            return CGPreferences.language.Get(id.ToString());
        }

        public static string[] GetDirectoryFiles(string path, string searchPattern) {
            return Directory.GetFiles(path, searchPattern);
        }
        #endregion

        #region iOS InAppPurchase插件块
        public static string GetiOSversion() {
            return iOSPlatformHelper.CheckIosVersion();
        }

        /// <summary>
        /// 初始化IAP,输入名单进行验证认可，官方预设输入null进去当作测试用
        /// </summary>
        public static void InitIAP(LuaFunction success,LuaFunction fail,LuaFunction query, string[] productName, string publicKey)
        {
            LuaFunctionList temp = new LuaFunctionList();
            temp.success = success;
            temp.fail = fail;
            temp.query = query;
            IAPDemo.Instance.mProductNames = productName;
            IAPDemo.Instance.luafunctions = temp;
#if PP_MASS
        IAPDemo.Instance.base64EncodedPublicKey = publicKey; // 没有这个web验证会crash
#endif
        }

        public static void BuyPoint(int index) {
            IAPDemo.Instance.btnBuy_isPressed = true;
            Debug.Log("BuyPoint " + index);
            switch (index) {
                case 0:
                    IAPDemo.Instance.BuyProductID(IAPDemo.kProductIDPoint1);
                    break;

                case 1:
                    IAPDemo.Instance.BuyProductID(IAPDemo.kProductIDPoint2);
                    break;

                case 2:
                    IAPDemo.Instance.BuyProductID(IAPDemo.kProductIDPoint3);
                    break;

                case 3:
                    IAPDemo.Instance.BuyProductID(IAPDemo.kProductIDPoint4);
                    break;

                case 4:
                    IAPDemo.Instance.BuyProductID(IAPDemo.kProductIDPoint5);
                    break;

                case 5:
                    break;
            }
        }

        /// <summary>
        /// 送出此订单已完成，从队列中排除此订单
        /// </summary>
        public static void FinishBuy(string transactionIdentifier) {
            StoreKitEventListener.finishTransaction(transactionIdentifier);
        }

        /// <summary>
        /// 检查是否有未完成的订单存在
        /// </summary>
        public static void QueryReceipt()
        {
            StoreKitEventListener.checkPurchaseInProgress();
        }
        #endregion

        #region MyCard块
        public static void InitMyCard(LuaFunction success, LuaFunction fail) {
            LuaFunctionList temp = new LuaFunctionList();
            temp.success = success;
            temp.fail = fail;
            MyCard.Init(temp.success, temp.fail);
        }

        /// <summary>
        /// 购买 
        /// 验证码,名称,是否连到测试用网址
        /// </summary>
        public static void BuyMyCard(string iAuthCode, string ObjName,bool sandBoxMode) {
            MyCard.StartPay(iAuthCode, ObjName, sandBoxMode);
        }
        #endregion 

        #region AliPay块
        public static void InitAliPay()
        {
#if ANDROID_PLATFORM_DEFINE || UNITY_ANDROID
            AndroidPlatformHelper.InitAliPayListener();
#elif UNITY_IPHONE
	    iOSPlatformHelper.InitAliPayListener();
#endif
        }

        public static void BuyAliPay(string s_appid, string s_seller, string s_Key, string s_notify_url, string s_out_trade_no,
            string s_Title, string s_body, string s_total_fee)
        {
#if ANDROID_PLATFORM_DEFINE || UNITY_ANDROID
            AndroidPlatformHelper.CallAlipayWithExtUtils(s_appid, s_seller, s_Key, s_notify_url, s_out_trade_no, s_Title,
            s_body, s_total_fee);
#elif UNITY_IPHONE
        iOSPlatformHelper.CallAlipayWithExtUtils(s_appid, s_seller, s_Key, s_notify_url, s_out_trade_no, s_Title,
            s_body, s_total_fee);
#endif
        }
        #endregion

        #region Standalone 推播
        public static void InitNotification() {
            if (initNotification)
                return;
            NotificationServices.RegisterForLocalNotifications(NotificationType.Sound | NotificationType.Badge | NotificationType.Alert);
            initNotification = true;
        }
        /// <summary>
        /// Save All Notification
        /// </summary>
        public static void SaveNotifications(string fileName)
        {
        }

        /// <summary>
        /// Cancel All Notification
        /// </summary>
        public static void ClearAllNotifications(string fileName)
        {
            if (notificationIndex == null)
            {
                Debug.LogError("nothing to notify");
                return;
            }
            foreach (int index in notificationIndex)
            {
                NotificationServices.CancelLocalNotification(index);
                NotificationServices.UnregisterForIndexedLocalNotifications(index);
            }
            notificationIndex = new List<int>();
        }

        /// <summary>
        /// Add Notification
        /// </summary>
        public static void AddNotifications(long secondsFromNow, string title, string subtitle, string content)
        {
            var dt = DateTime.Now.AddSeconds(secondsFromNow);
            var localNotification = new LocalNotification(dt, title, content);
            localNotification.SetNotificationData(NotificationType.Sound, 1, subtitle);
            AlarmClock.Alarm(secondsFromNow, title, content, true);
            if (notificationIndex == null)
                notificationIndex = new List<int>();
            notificationIndex.Add(notificationIndex.Count);
        }

        #endregion
    }
}
