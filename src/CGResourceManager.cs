/*
 * Drives resource loading for a Unity game with Lua scripting through a single MonoBehaviour. It
 * starts package downloads, reports progress read from CGDataPacker, loads asset bundles on
 * request and passes the results to Lua functions or C# callbacks. The static entry points forward
 * to the one instance stored by Awake or created by Initialize, so that instance must exist before
 * any of them is called. Bundle requests are kept in a dictionary keyed by asset name: a coroutine
 * waits for CGDataPacker.isDone, loads the bundle, calls every queued handler, and Unload later
 * drops loaded bundles by lock name. The static state property turns error states into a message
 * box, and the rest of the class builds local paths and reads or writes encrypted files under
 * them.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine.UI;
using DG.Tweening;
/// <summary>
/// Values the message box keeps in event_Check.eventType. A Lua callback registered through
/// ShowMessage runs only after this value is set to something other than EMPTY, and it receives
/// that value.
/// </summary>
public enum UILuaEventType
{
    YES,
    NO,
    CANCEL,
    LOAD,
    EMPTY,
    CLOSE,
    HOT_UPDATE,
}

/// <summary>
/// Pairs a Lua function with its own arguments. When a handler is of this type, HandlersCallBack
/// calls luabundle with the loaded resource and these args. It skips the entry when luabundle is
/// null and disposes the function when it is no longer alive.
/// </summary>
public class CGResourceLoadCallbackInfo 
{
    public LuaFunction luabundle;
    public object[] args;
}

public class CGResourceManager : MonoBehaviour
{
    /// <summary>
    /// uiResource is hidden and uiLoading is shown once StartDonloadLuaScripts has waited its first
    /// frame.
    /// </summary>
    public GameObject uiResource;
    /// <summary>
    /// text_Content receives the message text from ShowMessage, and event_Check is the box whose
    /// press runs that message's callback.
    /// </summary>
    public Text text_Content;
    public UIEvent event_Check;
    public GameObject uiLoading;
    /// <summary>
    /// logoBG and logo are shown during the Lua loading pass. The state setter hides logo on every
    /// state change, and UpdateUILoading ties the logo's alpha to the slider value.
    /// </summary>
    public Image logoBG;

    public RawImage logo;

    public UISlider loadingSlider;
    public Text loadingText_Loading;

    /// <summary>
    /// Static deadline that paces Update, so the download queue is pumped at most once per frame
    /// and not again until 4 ms have passed since the previous pump.
    /// </summary>
    private static DateTime nextUpdateTime;
    /// <summary>
    /// Cycles through 1 to 6 in GetDotString to animate the dots after the loading label.
    /// </summary>
    private int dotCount;

    //單例類
    private static CGResourceManager m_Instance;
    /// <summary>
    /// Returns whatever Awake or Initialize last stored. It is null until one of them has run, and
    /// every static helper that reaches through it depends on that.
    /// </summary>
    public static CGResourceManager instance
    {
        get
        {
            return m_Instance;
        }
    }

    private void Awake()
    {
        // A later Awake on another copy of the component replaces the stored instance.
        m_Instance = this;
    }

    private IEnumerator CloseLogo()
    {
        // Waits one frame before hiding the logo.
        yield return null;
        logo.gameObject.SetActive(false);
    }
    //訊息框文字
    private const string ERRORTEXT_NETWORK = "無法連線至網路，請檢察網路功能是否正常";
    private const string ERRORTEXT_CONTENT_FTP = "FTP連接失敗，請確認網路狀況後，重新啟動遊戲！";
    private const string ERRORTEXT_CONTENT_BINARY = "遊戲版本不符，請重新下載！";
    private const string ERRORTEXT_CONTENT_PACK = "找不到更新資源，請洽客服人員！";
    private const string ERRORTEXT_CHECK_DATA = "遊戲資源已更新，請重新啟動遊戲";
    private const string ERRORTEXT_DATA = "載入資料錯誤，請確定網路連線品質並重新啟動遊戲";
    private const string ERRORTEXT_DEPRESS_DATA = "解壓縮失敗，請重新啟動遊戲";
    private const string ERRORTEXT_SAVE_DATA = "儲存資料錯誤，請檢查記憶體空間";

    /// <summary>
    /// Key looked up through CGPreferences.language.Get to build the loading label.
    /// </summary>
    private const string LUA_UPDATE = "載入遊戲";
    private const string ERRORTEXT_APP_URL = "版本更新位置異常，請直接至相關網站或商店更新版本！";

    #region public_EState
    /// <summary>
    /// Load states held in m_State. Each of the four error values has a message in the state
    /// setter, and Downloaded triggers cleanup there.
    /// </summary>
    public enum EState : byte
    {
        Normal = 0,
        Downloading = 5,
        Downloaded = 6,
        LoadCheckError = 7,
        LoadDataError = 8,
        DepressError = 9,
        SaveDataError = 10,
    }

    /// <summary>
    /// Maps an exact message string back to its state; for example, ERRORTEXT_DATA gives
    /// LoadDataError. Any other text, including the network, FTP and pack messages, falls through
    /// to Normal.
    /// </summary>
    public static EState GetErrorState(string errorStr)
    {
        switch (errorStr)
        {
            case ERRORTEXT_CONTENT_BINARY:
                return EState.LoadCheckError;
            case ERRORTEXT_DATA:
                return EState.LoadDataError;
            case ERRORTEXT_DEPRESS_DATA:
                return EState.DepressError;
            case ERRORTEXT_SAVE_DATA:
                return EState.SaveDataError;
            default:
                return EState.Normal;
        }
    }

    /// <summary>
    /// Static, so it starts at Normal and is shared no matter which instance is current.
    /// </summary>
    private static EState m_State = EState.Normal;
    /// <summary>
    /// Setting a new value hides the logo and reacts once. Error states show their message, which
    /// also clears initialized and resourceVersion. Downloaded closes the base background and
    /// clears the package size info. Assigning the current value does nothing, so the same error is
    /// not shown twice in a row unless another state comes in between. The setter reaches through
    /// instance, so the shared object must exist.
    /// </summary>
    public static EState state
    {
        get { return m_State; }
        set
        {
            if (m_State != value)
            {
                m_State = value;
                instance.logo.gameObject.SetActive(false);
                switch (value)
                {
                    case EState.LoadCheckError:
                        ShowErrorMsg(ERRORTEXT_CONTENT_BINARY);
                        break;
                    case EState.LoadDataError:
                        ShowErrorMsg(ERRORTEXT_DATA);
                        break;
                    case EState.DepressError:
                        ShowErrorMsg(ERRORTEXT_DEPRESS_DATA);
                        break;
                    case EState.SaveDataError:
                        ShowErrorMsg(ERRORTEXT_SAVE_DATA);
                        break;
                    case EState.Downloaded:
                        BackgroundBaseSprite.CloseBGBase();
                        CGDataPacker.SetPackageDownloadSizeInfo(null);
                        break;                    
                }
            }
        }
    }
    #endregion
    private static void ShowErrorMsg(string errorMsg)
    {
        // Shows the text with no callback. Clearing initialized afterwards lets a later Initialize
        // call run the whole load again.
        ShowMessage(errorMsg, null);

        initialized = false;
        resourceVersion = null;
    }
    public static void ShowMessage(string content, LuaFunction callback)
    {
        // Returns quietly when no check box is assigned, so messages are dropped rather than
        // throwing.
        if (instance.event_Check == null || instance.event_Check.gameObject == null)
            return;

        // Turning the object off and on restarts the box even when it is already showing.
        instance.event_Check.gameObject.SetActive(false);
        instance.event_Check.gameObject.SetActive(true);

        // Resetting onDownEvent drops callbacks from earlier messages before the new one is
        // attached.
        instance.event_Check.eventTrigger.onDownEvent = null;
        instance.event_Check.eventType = UILuaEventType.EMPTY;

        // The callback is captured in a local so the closure can null it after the first real
        // call. Later presses then do nothing, so the Lua function fires and is disposed at most
        // once.
        LuaFunction func = callback;

        instance.event_Check.eventTrigger.onDownEvent += delegate (GameObject obj)
        {
            if (func != null)
            {
                // Presses made while the event type is still EMPTY are ignored, so the callback
                // waits until event_Check carries YES, NO or another value.
                if (instance.event_Check.eventType != UILuaEventType.EMPTY)
                {
                    func.Call(instance.event_Check.eventType);
                    func.Dispose();

                    func = null;
                }
            }
        };
        instance.text_Content.text = content;
    }
    public static void ClearMemory(int waitClear, int waitCallBack, LuaFunction callback = null)
    {
        // Runs on the shared instance; both waits are in whole seconds.
        instance.StartCoroutine(instance.ResourceClearMemory(waitClear, waitCallBack, callback));
    }
    /// <summary>
    /// 清除記憶體
    /// </summary>
    /// <returns></returns>
    private IEnumerator ResourceClearMemory(int waitClear, int waitCallBack, LuaFunction callback)
    {
        // Real-time waits ignore Time.timeScale, so the delays still pass while the game is
        // paused. For example, waitClear 1 and waitCallBack 2 unload unused assets and collect
        // garbage after one second, then call the callback two seconds later.
        yield return new WaitForSecondsRealtime(waitClear);
        Resources.UnloadUnusedAssets();
        GC.Collect();
        yield return new WaitForSecondsRealtime(waitCallBack);
        if (callback != null)
            callback.Call();
    }

    /// <summary>
    /// Set by Initialize before loading starts and cleared by ShowErrorMsg, so after an error
    /// Initialize can run again.
    /// </summary>
    public static bool initialized { get; private set; }
    public static string resourceVersion { get; private set; }

    /// <summary>
    /// DownloadAllPackage takes the download path only when currentDownloadSize is not zero.
    /// </summary>
    public static double currentDownloadSize;
    public static double currentDepressSize;

    /// <summary>
    /// Created in DownloadAllPackage. Update pumps its download queue only while it is non-null.
    /// </summary>
    private BundleContainer bundleContainer;
    private Dictionary<string, BundleInfo> assets = new Dictionary<string, BundleInfo>();
    /// <summary>
    /// Holds one entry per asset name, so repeated loads of the same name share one request. An
    /// entry is removed when its bundle is not found or when it is unloaded.
    /// </summary>
    private Dictionary<string, AssetRequestInfo> assetRequests = new Dictionary<string, AssetRequestInfo>();
    private Dictionary<string, AssetRequestInfo> bundleRequests = new Dictionary<string, AssetRequestInfo>();
    /// <summary>
    /// Names are collected here first so assetRequests is not modified while its values are being
    /// enumerated.
    /// </summary>
    private HashSet<string> unloadRequests = new HashSet<string>();

    private static string resourcePath
    {
        get
        {
            // iPhone and the Windows editor share the first name; every other platform gets the
            // second. Both end with downloadTextSuffix.
            switch (Application.platform)
            {
                case RuntimePlatform.IPhonePlayer:
                case RuntimePlatform.WindowsEditor:
                    return "Jalvito_iOSResource" + CGPreferences.downloadTextSuffix;

                default:
                    return "Jalvito_AndroidResource" + CGPreferences.downloadTextSuffix;
            }
        }
    }
    public static void Initialize()
    {
        // Runs only while initialized is false, and sets it before anything else so a repeated
        // call during loading does nothing.
        if (!initialized)
        {
            initialized = true;
            // With no instance yet, a host object is created that persists across scene loads.
            if (instance == null)
            {
                GameObject obj = new GameObject("CGResourceManager");
                m_Instance = obj.AddComponent<CGResourceManager>();
                DontDestroyOnLoad(obj);
            }
            LoadAllAssets();
        }
    }

    public static bool CheckVersion()
    {
        // Starts the Lua subsystem and the resource size check, then returns true without waiting,
        // because the size check runs as a coroutine.
        CGLuaSubsystem.instance.Initialized();
        CGResourceManager.CheckResourceSzie();
        return true;
    }
    /// <summary>
    /// 跟系統拿東西
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static UnityEngine.Object ResourcesLoad(string path)
    {
        // Prepends CGPreferences.resourceFolderName with no separator added. The Sprite, Texture2D
        // and AudioClip variants below build the path the same way.
        return Resources.Load(CGPreferences.resourceFolderName + path);
    }

    public static Sprite ResourcesLoadSprite(string path)
    {
        return Resources.Load<Sprite>(CGPreferences.resourceFolderName + path);
    }

    public static Texture2D ResourcesLoadTexture2D(string path)
    {
        return Resources.Load<Texture2D>(CGPreferences.resourceFolderName + path);
    }

    public static AudioClip ResourceLoadAudioClip(string path)
    {
        return Resources.Load<AudioClip>(CGPreferences.resourceFolderName + path);
    }
    public static void LoadResourcePackedData(string assetName, LuaFunction callback)
    {
        // Appends .dart and passes no lock name, so DoLoadAsset skips the local data read and only
        // waits for the packer.
        instance.LoadLocalResource(assetName + ".dart", null, callback);
    }

    public static void LoadLocalData(string assetName, string lockName, LuaFunction callback)
    {
        // With a lock name, DoLoadAsset also reads the matching local data file into
        // CGCore.instance.localData.
        instance.LoadLocalResource(assetName + ".dart", lockName, callback);
    }

    public static void LoadLocalAsset(string assetName, string lockName, LuaFunction callback, params object[] args)
    {
        instance.LoadLocalResource(assetName, lockName, callback, args);
    }

    public static void LoadLocalAsset(string assetName, string lockName, CGResourceLoadCallback callback, params object[] args)
    {
        instance.LoadLocalResource(assetName, lockName, callback, args);
    }

    public void LoadLocalResource(string assetName, string lockName, object callback, params object[] args)
    {
        // Starts DoLoadAsset and queues the bundle load in the same call. The two run side by
        // side, and each waits on CGDataPacker.isDone.
        StartCoroutine(DoLoadAsset(assetName, lockName, false));
        LoadAsset(assetName, lockName, callback, args);
    }

    // 載入文字檔
    private static void LoadDataCallback(string assetName, UnityEngine.Object asset, params object[] args)
    {
        // Expects the Lua callback as the first extra argument and casts the asset to TextAsset;
        // an object of another type makes the cast throw.
        LuaFunction callback = (LuaFunction)args[0];

        TextAsset final = (TextAsset)asset;

        if (callback != null)
        {
            callback.Call(final);
        }
    }

    private static void LoadAudioCallback(string assetName, UnityEngine.Object asset, params object[] args)
    {
        // Same pattern as LoadDataCallback, but the asset must be an AssetBundle.
        LuaFunction callback = (LuaFunction)args[0];

        AssetBundle final = (AssetBundle)asset;

        if (callback != null)
        {
            callback.Call(final);
        }
    }

    public static void LoadData(string assetName, string lockName, LuaFunction callback)
    {
        // Like LoadLocalData, but it goes straight to LoadAsset, so no local data file is read.
        instance.LoadAsset(assetName + ".dart", lockName, callback);
    }
    public static void LoadAudio(string assetName, LuaFunction callback)
    {
        instance.LoadAsset(assetName, null, callback);
    }

    public static void Load(string assetName, string lockName, LuaFunction callback, params object[] args)
    {
        instance.LoadAsset(assetName, lockName, callback, args);
    }
    public static void Load(string assetName, string lockName, CGResourceLoadCallback callback, params object[] args)
    {
        instance.LoadAsset(assetName, lockName, callback, args);
    }
    private void LoadAsset(string assetName, string lockName, object callback, params object[] args)
    {
        AssetRequestInfo request;
        // The first request for a name creates the entry and starts DoLoadBundle; later requests
        // reuse that entry.
        if (assetRequests.TryGetValue(assetName, out request) == false)
        {
            request = new AssetRequestInfo(assetName, lockName);
            assetRequests.Add(assetName, request);
            StartCoroutine(DoLoadBundle(request));
        }
        // If the bundle is already loaded, the callback runs at once with the cached resource.
        // Otherwise it waits in the queue until DoLoadBundle finishes.
        if (request.state == ELoadState.Loaded)
            HandlersCallBack(assetName, request.resource, new List<AssetRequestHandler> { new AssetRequestHandler { handler = callback, args = args } });
        else
            request.AddHandler(callback, args);
    }

    // 從資源路徑讀取 bundle，呼叫所有等待的 handler
    private IEnumerator DoLoadBundle(AssetRequestInfo request)
    {
        // Marked as loading before the first yield, so handlers added in the meantime are queued
        // rather than run.
        request.state = ELoadState.Loading;
        // The do-while form always waits at least one frame, then keeps waiting until the packer
        // reports done.
        do yield return null; while (CGDataPacker.isDone == false);

        // The bundle path comes from GetCommonPath, so a non-.lua name gets downloadTextSuffix
        // appended.
        request.assetBundle = AssetBundle.LoadFromFile(GetCommonPath(request.assetName, false));
        // For a missing bundle the entry is removed, so a later request tries again. Queued
        // handlers still run, with a null resource.
        if (request.assetBundle == null)
        {
            request.state = ELoadState.NotFound;
            assetRequests.Remove(request.assetName);
        }
        else
        {
            // The asset is loaded under the same name as the request.
            request.resource = request.assetBundle.LoadAsset(request.assetName);
            request.state = ELoadState.Loaded;
        }
        // Each queued handler is called once; the list is then emptied so none of them runs twice.
        HandlersCallBack(request.assetName, request.resource, request.handlers);
        request.handlers.Clear();
    }

    private void Update()
    {
        // Both the current time and the deadline come from the local clock.
        DateTime nowDateTime = DateTime.Now;
        TimeSpan diff = nowDateTime - CGResourceManager.nextUpdateTime;

        if (bundleContainer != null)
        {
            try
            {
                // After each pump the deadline is reset to now plus 4 ms and the difference is
                // recomputed, which makes it about minus 4 ms. The loop therefore runs once per
                // frame at most, and frames that come sooner than 4 ms after the last pump are
                // skipped.
                while (diff.TotalSeconds >= 0)
                {
                    bundleContainer.UpdateDownloadQueue();

                    CGResourceManager.nextUpdateTime = DateTime.Now.AddMilliseconds(4);
                    diff = DateTime.Now - CGResourceManager.nextUpdateTime;
                }
            }
            catch (Exception ex)
            {
                ("ERROR:" + ex.Message).LogDebug();
            }
        }
    }

    /// <summary>
    /// Handles three handler kinds. A LuaFunction gets the resource and args if it is alive and is
    /// disposed otherwise. A CGResourceLoadCallback delegate is invoked with the name, resource and
    /// args. A CGResourceLoadCallbackInfo calls its own function with its own args. Any other
    /// object, including null, is skipped.
    /// </summary>
    private static void HandlersCallBack(string assetNames, UnityEngine.Object resource, List<CGResourceManager.AssetRequestHandler> handlers)
    {
        for (int i = 0; i < handlers.Count; i++)
        {
            var _handler = handlers[i];
            LuaFunction handler = _handler.handler as LuaFunction;
            if (handler != null)
            {
                if (handler.IsAlive)
                {
                    handler.Call(resource, _handler.args);
                }
                else
                {
                    handler.Dispose();
                }
            }
            else
            {
                CGResourceLoadCallbackInfo callback = _handler.handler as CGResourceLoadCallbackInfo;
                (_handler.handler as CGResourceLoadCallback)?.Invoke(assetNames, resource, _handler.args);
                if (callback != null)
                {
                    // continue skips only this entry; the remaining handlers still run.
                    if (callback.luabundle == null)
                        continue;
                    if (callback.luabundle.IsAlive)
                    {
                        callback.luabundle.Call(resource, callback.args);
                    }
                    else
                    {
                        callback.luabundle.Dispose();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unloads only loaded requests whose lock name matches exactly, and a null lockName matches
    /// requests made without one. Unload(true) also destroys objects taken from the bundle, so
    /// resources handed out earlier stop being valid. Requests still loading are left alone.
    /// </summary>
    public static void Unload(string lockName)
    {
        foreach (AssetRequestInfo request in instance.assetRequests.Values)
            if (request.lockName == lockName && request.state == ELoadState.Loaded)
                instance.unloadRequests.Add(request.assetName);
        foreach (string assetName in instance.unloadRequests)
        {
            instance.assetRequests[assetName].assetBundle.Unload(true);
            instance.assetRequests.Remove(assetName);
        }
        instance.unloadRequests.Clear();
    }

    #region LuaScripts
    /// <summary>
    /// With no lock name it first waits a frame. Only names ending in .dart do any work. Once the
    /// packer is done, a lock name selects a local file whose text is decoded into
    /// CGCore.instance.localData, and a missing file sets localData to null. A decode failure is
    /// logged and leaves localData unchanged.
    /// </summary>
    private IEnumerator DoLoadAsset(string assetName, string lockName, bool dependenciesLoad)
    {
        if (lockName == null)
        {
            yield return null;
        }

        if (assetName.EndsWith(".dart"))
        {
            while (CGDataPacker.isDone == false)
                yield return null;

            if (lockName != null)
            {
                string fullPath = CGResourceManager.GetResourceLocalPath(lockName);
                string dir = Path.GetDirectoryName(fullPath);
                // The folder is created even on this read path, before the file check.
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
                if (File.Exists(fullPath))
                {
                    string base64Encrypted = null;
                    using (FileStream rdr = new FileStream(fullPath, FileMode.Open, FileAccess.Read))
                    using (StreamReader sr = new StreamReader(rdr))
                    {
                        base64Encrypted = sr.ReadToEnd();
                    }
                    try
                    {
                        CGCore.instance.localData = SecuredPlayerPrefs.FromStreamingBase64String<CGCore.LocalData>(base64Encrypted);
                    }
                    catch (Exception ex)
                    {
                        CGResourceManager.instance.LogErrorFormat("LoadLocalData: {0}", ex.Message);
                    }
                }
                else
                {
                    CGCore.instance.localData = null;
                }
            }
        }
        else
        {
            yield break;
        }
    }

    /// <summary>
    /// Set to true by StartDonloadLuaScripts and DownloadAllAsset.
    /// </summary>
    public static bool luaInitialized { get; private set; }

    private static float luaScriptsCount;

    private static float luaScriptsDownloadCount;

    /// <summary>
    /// A fraction from 0 to 1. With no script names the divisor is zero, and the float division
    /// yields NaN.
    /// </summary>
    private static float luaScriptsDownLoadProgress { get { return luaScriptsDownloadCount / luaScriptsCount; } }

    public static void UpdateLuaScripts()
    {
        instance.StartCoroutine(instance.StartDonloadLuaScripts());
    }

    /// <summary>
    /// Shows the loading UI, waits a frame, hides the resource UI, clears CGBundleManager, then
    /// steps through one name per frame. Only a file named Loading advances the counter and
    /// refreshes the UI, so with one such name among ten the slider stops at 0.1. Afterwards it
    /// hides the logo and the loading UI, marks Lua initialized and starts the game's main script.
    /// </summary>
    private IEnumerator StartDonloadLuaScripts()
    {
        luaScriptsCount = 0;
        luaScriptsDownloadCount = 0;

        string[] luaNameArray = CGLuaSubsystem.AllFiles;
        luaScriptsCount = luaNameArray.Length;

        uiLoading.SetActive(true);
        logoBG.gameObject.SetActive(true);
        logo.gameObject.SetActive(true);
        UpdateUILoading();
        yield return null;

        uiResource.SetActive(false);
        uiLoading.SetActive(true);

        CGBundleManager.Clear();
        for (int i = 0; i < luaNameArray.Length; i++)
        {
            // Folder and extension are stripped before comparing, so both Scripts/Loading.lua and
            // Loading match.
            string luaName = Path.GetFileNameWithoutExtension(luaNameArray[i]);
            if (luaName == "Loading")
            {
                luaScriptsDownloadCount += 1;
                UpdateUILoading();
            }
            yield return null;
        }
        logo.gameObject.SetActive(false);
        uiLoading.SetActive(false);
        CGResourceManager.luaInitialized = true;
        CGLuaSubsystem.instance.loadLuaGameMain();
    }

    private void UpdateUILoading()
    {
        // Each call advances the dot animation, and the logo's alpha follows the progress, so the
        // logo fades in as scripts are counted.
        loadingText_Loading.text = GeLuaPercent();

        loadingSlider.value = CGResourceManager.luaScriptsDownLoadProgress;

        logoBG.gameObject.SetActive(true);
        logo.color = new Color(logo.color.r, logo.color.g, logo.color.b, loadingSlider.value);
    }

    private string GeLuaPercent()
    {
        string dotString = GetDotString();

        return string.Format("{0}{1}", CGPreferences.language.Get(LUA_UPDATE), dotString);
    }

    private string GetDotString()
    {
        // Runs from 1 to 6 and wraps back to 1 on the seventh call; for example, the third call
        // returns three dots. The source string has six characters, so Substring never goes past
        // its end.
        dotCount++;

        if (dotCount == 7)
            dotCount = 1;

        return "......".Substring(0, dotCount);
    }
    #endregion
    #region PackData
    /// <summary>
    /// Counters reset and filled by StartDonloadDataPacked.
    /// </summary>
    public static float dataPackedCount { get; private set; }
    public static float dataPackedDownloadCount { get; private set; }
    public static bool dataDownloadDone { get; private set; }


    public static void UpdateDataPacked(bool checkSize, params string[] txtName)
    {
        instance.StartCoroutine(instance.StartDonloadDataPacked(checkSize, txtName));
    }

    /// <summary>
    /// Uses the given names or, when none are given, every package file from CGDataPacker. It
    /// starts one package load per frame, and each completion callback adds one to
    /// dataPackedDownloadCount. dataDownloadDone turns true once every load has been started, which
    /// can come before all of them finish.
    /// </summary>
    private IEnumerator StartDonloadDataPacked(bool checkSize, params string[] txtName)
    {
        dataPackedDownloadCount = 0;
        dataPackedCount = 0;
        dataDownloadDone = false;

        string[] dataArray;

        if (txtName != null && txtName.Length > 0)
        {
            dataArray = txtName;
        }
        else
        {
            dataArray = CGDataPacker.GetPackageFiles();
        }

        dataPackedCount = dataArray.Length;
        //丟檔數量
        for (int i = 0; i < dataArray.Length; i++)
        {
            // Only the bare package name is passed on; for example, data/items.pak becomes items.
            var packageName = Path.GetFileNameWithoutExtension(dataArray[i]);
            CGDataPacker.LoadPackage(packageName, delegate ()
            {
                dataPackedDownloadCount += 1;

            });
            yield return null;
        }

        dataDownloadDone = true;
        CGDataPacker.SetDownloadUrls(null);
    }
    #endregion
    #region package img

    /// <summary>
    /// Read-through views of CGDataPacker's counters; the download size is truncated to int.
    /// </summary>
    public static int imageDownloadSize { get { return (int)CGDataPacker.currentDownloadSize; } }
    public static int imageTotalDownloadSize { get { return CGDataPacker.totalDownloadSize; } }

    public static int imageDecompressedCount { get { return CGDataPacker.decompressProgress; } }
    public static int imageTotalDecompressCount { get { return CGDataPacker.decompressFileCount; } }

    /// <summary>
    /// True when DoLoadAllAssets is not running and the packer is not in a request state.
    /// </summary>
    public static bool imageDownloadDone { get { return !(loading || CGDataPacker.isRequestState); } }
    public static bool checkImageDone { get; private set; } = false;
    public static void UpdateImagePack(bool checkSize, params string[] txtName)
    {
        instance.StartCoroutine(instance.StartDonloadResourcePacked(checkSize, txtName));
    }

    /// <summary>
    /// Starts one load per resource package file, one per frame, then waits until every accessFiles
    /// entry whose key ends with the resource extension is true. With no such entries, All returns
    /// true and the wait ends at once. It then sets both done flags and clears the download URLs.
    /// </summary>
    private IEnumerator StartDonloadResourcePacked(bool checkSize, params string[] txtName)
    {
        string[] dataArray;

        if (txtName != null && txtName.Length > 0)
        {
            dataArray = txtName;
        }
        else
        {
            dataArray = CGDataPacker.GetResourcePackedFiles();
        }

        for (int i = 0; i < dataArray.Length; i++)
        {
            var packageName = Path.GetFileNameWithoutExtension(dataArray[i]);
            CGDataPacker.LoadPackage(packageName, delegate ()
            {

            });
            yield return null;
        }

        while (CGDataPacker.accessFiles.Where(m => m.Key.EndsWith(CGPreferences.resourceFileExtension)).All(m => m.Value == true) == false)
            yield return null;

        checkPackageDone = true;
        checkImageDone = true;
        CGDataPacker.SetDownloadUrls(null);
    }

    #endregion
    #region Size
    /// <summary>
    /// Set only by StartDonloadResourcePacked, not by the size checks below.
    /// </summary>
    public static bool checkPackageDone { get; private set; } = false;
    public static void CheckPackageSzie()
    {
        instance.StartCoroutine(instance.CheckAllPackage());
    }

    /// <summary>
    /// Sends one size request per package file, one per frame, with an empty completion callback,
    /// so the results are kept only inside CGDataPacker.
    /// </summary>
    private IEnumerator CheckAllPackage()
    {        
        string[] dataArray = CGDataPacker.GetPackageFiles();

        for (int i = 0; i < dataArray.Length; i++)
        {
            var packageName = Path.GetFileNameWithoutExtension(dataArray[i]);
            CGDataPacker.SendDataPackageSzie(packageName, delegate ()
            {

            });
            yield return null;
        }
    }
    public static void CheckResourceSzie()
    {
        instance.StartCoroutine(instance.CheckResource());
    }

    private IEnumerator CheckResource()
    {
        // Waits a frame first, then does the same as CheckAllPackage for resource packages,
        // passing the resource folder name.
        yield return null;
        string[] dataArray = CGDataPacker.GetResourcePackedFiles();

        for (int i = 0; i < dataArray.Length; i++)
        {
            var packageName = Path.GetFileNameWithoutExtension(dataArray[i]);
            CGDataPacker.SendDataPackageSzie(packageName, delegate ()
            {

            }, CGPreferences.resourceFolderName);
            yield return null;
        }
    }
    #endregion

    public static int downloadedSize { get { return (int)CGDataPacker.currentDownloadSize; } }
    public static int totalDownloadSize { get { return CGDataPacker.totalDownloadSize; } }
    public static int decompressedCount { get { return CGDataPacker.decompressProgress; } }
    public static int totalDecompressCount { get { return CGDataPacker.decompressFileCount; } }
    /// <summary>
    /// Same test as imageDownloadDone.
    /// </summary>
    public static bool downloadDone { get { return !(loading || CGDataPacker.isRequestState); } }

    /// <summary>
    /// True only while DoLoadAllAssets is running; downloadDone and imageDownloadDone read it.
    /// </summary>
    private static bool loading { get; set; }
    public static bool loaded { get; set; }

    public static void LoadAllAssets()
    {
        instance.StartCoroutine(instance.DoLoadAllAssets());
    }

    /// <summary>
    /// Runs the package step and then the asset step, each to completion, before marking the whole
    /// load as finished.
    /// </summary>
    private IEnumerator DoLoadAllAssets()
    {
        loading = true;

        yield return instance.StartCoroutine(instance.DownloadAllPackage());
        yield return instance.StartCoroutine(instance.DownloadAllAsset());

        loading = false;
        loaded = true;
    }

    private IEnumerator DownloadAllPackage()
    {
        // With a nonzero currentDownloadSize it stops the music, creates the container so Update
        // starts pumping, enters Downloading and waits for downloadDone. It moves to Downloaded
        // only if no error state replaced Downloading in the meantime. With a zero size only the
        // container is created.
        if (CGResourceManager.currentDownloadSize != 0)
        {
            CGSoundSimpleAudioEngine.StopBackgroundMusic();
            "資源產生".LogDebug();
            this.bundleContainer = new BundleContainer();
            state = EState.Downloading;
            while (downloadDone == false)
                yield return null;

            if (state == EState.Downloading)
                state = EState.Downloaded;
        }
        else
        { this.bundleContainer = new BundleContainer(); }
        yield return null;
    }

    private IEnumerator DownloadAllAsset()
    {
        // luaInitialized is set before the loop, so the loop below finishes without waiting.
        CGResourceManager.luaInitialized = true;
        this.StartCoroutine(CGLuaSubsystem.instance.loadLuaGameMainNew());
        while (luaInitialized == false)
            yield return null;
    }

    /// <summary>
    /// 下載貼圖bytea
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public static UnityEngine.Texture DownloadTexture(string fileName, bool withPlatformText)
    {
        // Returns null when nothing is cached for the mapped path. On iOS the bytes are decrypted
        // first. LoadImage resizes the 1x1 placeholder to the image's own size, and the texture is
        // created without mipmaps.
        string path = CGResourceManager.GetCommonPath(fileName, withPlatformText);
        byte[] bytes = CGDataPacker.GetPackageFromCache(path);

        if (bytes == null)
            return null;
        bool isOSX = (CGPreferences.platformText == "IOS");
        if (isOSX)
            bytes = CGRetailEncryptUtils.CGIOSImageEncryption.DecryptImage(bytes);

        Texture2D a = new Texture2D(1, 1, TextureFormat.ARGB32, false, false);
        a.LoadImage(bytes);
        a.name = fileName;
        a.DontDestroyOnLoad(true);

        return a;
    }

    public static void LoadTexture(string fileName, LuaInterface.LuaFunction callbackFun)
    {
        // Logs every request at error level before starting the load.
        Debug.LogError("讀取資源 =" + fileName);
        instance.StartCoroutine(StartLoadTexture(fileName, callbackFun));

    }

    private static IEnumerator StartLoadTexture(string fileName, LuaInterface.LuaFunction callbackFun)
    {
        // A name with exactly one dot and a png extension has that extension replaced by
        // downloadTextSuffix; for example, icon.png becomes icon plus the suffix. A name like
        // a.b.png is left as it is.
        string[] pattern = fileName.Split('.');
        if (pattern.Length == 2 && pattern[1] == "png")
            fileName = pattern[0] + CGPreferences.downloadTextSuffix;
        string path = CGResourceManager.GetResourcePackedLocalPath(fileName);
        // DownloadFile runs synchronously and returns an array, so yielding it only pauses for a
        // frame.
        yield return DownloadFile(path, false);
        byte[] bytes = CGDataPacker.GetPackageFromCache(path);



        // With no cached bytes, the callback is called with no arguments and then disposed, so Lua
        // receives nil.
        if (bytes == null)
        {
            callbackFun.Call();
            callbackFun.Dispose();
            yield break;
        }
        bool isOSX = (CGPreferences.platformText == "IOS");
        if (isOSX)
            bytes = CGRetailEncryptUtils.CGIOSImageEncryption.DecryptImage(bytes);

        Texture2D texture2D = new Texture2D(1, 1, TextureFormat.ARGB32, false, false);
        texture2D.LoadImage(bytes);
        texture2D.name = fileName;
        // The pivot is Vector2.zero, the bottom-left corner of the sprite.
        Sprite sc = Sprite.Create(texture2D, new Rect(Vector2.zero, new Vector2(texture2D.width, texture2D.height)), Vector2.zero);
        callbackFun.Call(sc);
        callbackFun.Dispose();
    }
    /// <summary>
    /// 下載貼圖 by Coroutine，由C#呼叫lua的回傳函式
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="luaFun"></param>
    public static void LoadTextureByCoroutine(string fileName, int index, LuaInterface.LuaFunction luaFun, LuaInterface.LuaFunction exception)
    {
        // Starts the overload that reports a miss through the exception callback and returns a
        // Texture2D rather than a Sprite.
        instance.StartCoroutine(StartLoadTexture(fileName, index, luaFun, exception));
    }

    private static IEnumerator StartLoadTexture(string fileName, int index, LuaInterface.LuaFunction luaFun, LuaInterface.LuaFunction exception)
    {
        string[] pattern = fileName.Split('.');
        if (pattern.Length == 2 && pattern[1] == "png")
            fileName = pattern[0] + CGPreferences.downloadTextSuffix;

        yield return null;

        yield return DownloadFile(fileName, false);
        // Unlike the other overload, the cache is looked up by the adjusted file name itself, not
        // by a packed local path.
        byte[] bytes = CGDataPacker.GetPackageFromCache(fileName);
        if (bytes == null)
        {
            exception.Call();
            exception.Dispose();
        }
        else
        {
            bool isOSX = (CGPreferences.platformText == "IOS");
            if (isOSX)
                bytes = CGRetailEncryptUtils.CGIOSImageEncryption.DecryptImage(bytes);

            Texture2D texture2D = new Texture2D(1, 1, TextureFormat.ARGB32, false, false);
            texture2D.LoadImage(bytes);
            texture2D.name = fileName;
            // Whichever Lua function is called is disposed right after, so each one runs at most
            // once.
            luaFun.Call(texture2D);
            luaFun.Dispose();
        }
    }

    public static string DownloadText(string fileName, bool withPlatformText)
    {
        string path = CGResourceManager.GetCommonPath(fileName, withPlatformText);
        // Looks up the cache by the name as given. If that gives null or empty text, it retries
        // with the folder and extension stripped; for example, data/items.txt falls back to items.
        string str = CGDataPacker.GetPackageAsTextFromCache(fileName, Encoding.UTF8);
        if (string.IsNullOrEmpty(str) == true)
        {

            path = Path.GetFileNameWithoutExtension(fileName);
            str = CGDataPacker.GetPackageAsTextFromCache(path, Encoding.UTF8);
        }
        return str;
    }

    public static byte[] DownloadFile(string fileName, bool withPlatformText)
    {
        // Uses GetCommonPath, so any name other than .lua gets downloadTextSuffix appended.
        string path = CGResourceManager.GetCommonPath(fileName, withPlatformText);
        byte[] filebytes = CGDataPacker.GetPackageFromCache(path);

        return filebytes;
    }

    public static string SendSite(string site)
    {
        // Returns whatever HttpCommand.RequestSite gives back for the site.
        string url = HttpCommand.RequestSite(site);

        return url;
    }

    public static string SendRecipt(string site, byte[] parameter)
    {
        // A null parameter sends a plain request; otherwise the bytes go through CGGZip.Decompress
        // and are sent with the request.
        if (parameter == null)
            return SendSite(site);
        else
        {
            string url = HttpCommand.RequestSite(site, CGGZip.Decompress(parameter));

            return url;
        }
    }

    public static string ReadText(string fileName)
    {
        // Drops any extension, so save.txt and save both map to save.log.
        fileName = Path.ChangeExtension(fileName, null);

        string fullPath = CGResourceManager.GetResourceLocalPath(fileName + ".log");
        string dir = Path.GetDirectoryName(fullPath);

        if (Directory.Exists(dir) == false)
        {
            return null;
        }

        string encrypted = null;

        // If an .xml file of the same name exists, it is decrypted, re-encrypted into the .log
        // file (overwriting it) and deleted, so the .xml content takes the place of the old .log
        // content.
        string xmlPath = Path.ChangeExtension(fullPath, ".xml");
        if (File.Exists(xmlPath) == true)
        {
            using (StreamReader rdr = new StreamReader(xmlPath))
                encrypted = rdr.ReadToEnd();

            byte[] data = CGCrypt.Decrypt(Convert.FromBase64String(encrypted));

            using (StreamWriter wr = new StreamWriter(fullPath, false))
                wr.Write(Convert.ToBase64String(CGCrypt.Encrypt(data)));

            File.Delete(xmlPath);
        }

        // Returns null when either the folder or the .log file is missing.
        if (File.Exists(fullPath) == false)
            return null;

        using (StreamReader rdr = new StreamReader(fullPath))
            encrypted = rdr.ReadToEnd();

        // The stored text is Base64 of CGCrypt output over UTF-8 bytes, which matches what
        // WriteText produces.
        return Encoding.UTF8.GetString(CGCrypt.Decrypt(Convert.FromBase64String(encrypted)));
    }

    public static void WriteText(string fileName, string text)
    {
        fileName = Path.ChangeExtension(fileName, null);

        string fullPath = CGResourceManager.GetResourceLocalPath(fileName + ".log");
        string dir = Path.GetDirectoryName(fullPath);

        if (Directory.Exists(dir) == false)
        {
            Directory.CreateDirectory(dir);
        }

        // Encrypts the UTF-8 bytes with CGCrypt and stores them as Base64, replacing the whole
        // file.
        string encrpted = Convert.ToBase64String(CGCrypt.Encrypt(Encoding.UTF8.GetBytes(text)));

        using (StreamWriter wr = new StreamWriter(fullPath, false))
            wr.Write(encrpted);
    }

    public static byte[] ReadByte(string fileName)
    {
        fileName = Path.ChangeExtension(fileName, null);

        // Byte data lives in a .dat file as raw CGCrypt output, with no Base64 layer.
        string fullPath = CGResourceManager.GetResourceLocalPath(fileName + ".dat");
        string dir = Path.GetDirectoryName(fullPath);

        if (Directory.Exists(dir) == false)
        {
            return null;
        }

        if (File.Exists(fullPath) == false)
            return null;

        return CGCrypt.Decrypt(File.ReadAllBytes(fullPath));
    }

    public static void WriteByte(string fileName, byte[] bytearry)
    {
        fileName = Path.ChangeExtension(fileName, null);

        string fullPath = CGResourceManager.GetResourceLocalPath(fileName + ".dat");
        string dir = Path.GetDirectoryName(fullPath);

        if (Directory.Exists(dir) == false)
        {
            Directory.CreateDirectory(dir);
        }

        // Creates the folder when needed and overwrites any existing file.
        File.WriteAllBytes(fullPath, CGCrypt.Encrypt(bytearry));
    }

    public static void WriteByteAtPackedLocal(string fileName, byte[] bytearry)
    {
        fileName = Path.ChangeExtension(fileName, null);

        // The extension is removed and none is added, and the bytes are written without encryption
        // under the packed folder.
        string fullPath = CGResourceManager.GetResourcePackedLocalPath(fileName);
        string dir = Path.GetDirectoryName(fullPath);

        if (Directory.Exists(dir) == false)
        {
            Directory.CreateDirectory(dir);
        }

        File.WriteAllBytes(fullPath, bytearry);
    }

    public static void RemoveFile(string fileName)
    {
        fileName = Path.ChangeExtension(fileName, null);

        // Only the .log file is targeted. File.Delete does nothing when the file is absent, but a
        // missing folder is checked first because Delete would throw on it.
        string fullPath = CGResourceManager.GetResourceLocalPath(fileName + ".log");
        string dir = Path.GetDirectoryName(fullPath);

        if (Directory.Exists(dir) == false)
        {
            return;
        }

        File.Delete(fullPath);
    }

    private static string GetServerUrl()
    {
        return CGGlueMethod.instance.domain;
    }

    private string GetAssetUrl(string assetName)
    {
        // Joins the domain and the name with no separator added.
        return CGResourceManager.GetServerUrl() + assetName;
    }

    private static string GetResourceLocalUrl(string assetName)
    {
        return "File://" + CGResourceManager.GetResourceLocalPath(assetName);
    }

    public static string GetResourceLocalPath(string assetName)
    {
        // Joins the resource path, a CGLocal folder and the name with forward slashes; for
        // example, save.log becomes the resource path followed by /CGLocal/save.log.
        return string.Format("{0}/{1}/{2}", CGPreferences.resourcePath, "CGLocal", assetName);
    }

    public static string GetResourcePackedLocalPath(string assetName)
    {
        // Nests the name under the resource folder inside the CGLocal tree.
        return CGResourceManager.GetResourceLocalPath(CGPreferences.resourceFolderName + "/" + assetName);
    }

    public static string GetStreamingAssetsPath(string assetName)
    {
        return Path.Combine(Application.streamingAssetsPath, assetName);
    }

    private static string GetLuaPath(string assetName)
    {
        // Puts Lua scripts in the scripts folder under the zip path.
        return string.Format("{0}/{1}/{2}/{3}", CGPreferences.resourcePath, CGPreferences.zipPath, CGPreferences.scriptsFolderName, assetName);
    }

    public static string GetResourcePackedPath(string assetName)
    {
        return string.Format("{0}/{1}/{2}", CGPreferences.resourcePath, CGPreferences.zipPath, assetName);
    }

    private static string GetCommonPath(string assetName, bool withPlatformText)
    {
        // Names ending in .lua go to the scripts folder. Any other name has downloadTextSuffix
        // appended and goes under the zip path.
        string extension = Path.GetExtension(assetName);

        if (extension == ".lua")
        {
            return CGResourceManager.GetLuaPath(assetName);
        }
        else
        {
            return CGResourceManager.GetResourcePath(assetName + CGPreferences.downloadTextSuffix);
        }
    }

    public static string GetResourcePath(string assetName)
    {
        // GetResourcePath, GetPatchDataPath and GetBasePackagePath all build the same zip-path
        // layout.
        return string.Format("{0}/{1}/{2}", CGPreferences.resourcePath, CGPreferences.zipPath, assetName);
    }
    public static string GetPatchDataPath(string patchDataName)
    {
        return string.Format("{0}/{1}/{2}", CGPreferences.resourcePath, CGPreferences.zipPath, patchDataName);
    }

    public static string GetBasePackagePath(string basePackageName)
    {
        return string.Format("{0}/{1}/{2}", CGPreferences.resourcePath, CGPreferences.zipPath, basePackageName);
    }
    /// <summary>
    /// 結構
    /// </summary>
    private class AssetRequestInfo
    {
        /// <summary>
        /// Both names are fixed at construction; assetName is also the key in assetRequests.
        /// </summary>
        public string assetName { get; private set; }
        public string lockName { get; private set; }

        /// <summary>
        /// Starts as New, which is the enum's default, and moves to Loading, then to Loaded or
        /// NotFound.
        /// </summary>
        public ELoadState state;
        public AssetBundle assetBundle;
        public UnityEngine.Object resource;

        /// <summary>
        /// Emptied by DoLoadBundle after every handler has been called.
        /// </summary>
        public List<AssetRequestHandler> handlers = new List<AssetRequestHandler>();

        public AssetRequestInfo(string assetName, string lockName)
        {
            this.assetName = assetName;
            this.lockName = lockName;
        }

        public void AddHandler(object handler, object[] args)
        {
            // While the bundle is not loaded, the handler joins the queue. Once it is loaded, the
            // handler is not queued, and a non-null handler makes resource point to the bundle
            // itself.
            if (this.state == ELoadState.Loaded)//Duplicate
            {
                if (handler != null)
                    this.resource = assetBundle;
            }
            else
            {
                AssetRequestHandler _handler = new AssetRequestHandler();
                _handler.handler = handler;
                _handler.args = args;
                this.handlers.Add(_handler);
            }
        }
    }

    private class AssetRequestHandler
    {
        /// <summary>
        /// Holds either a LuaFunction, a CGResourceLoadCallback or a CGResourceLoadCallbackInfo,
        /// which HandlersCallBack tells apart by type.
        /// </summary>
        public object handler;
        public object[] args;
    }

    /// <summary>
    /// New is the default. LoadAsset runs callbacks at once only for Loaded, and NotFound entries
    /// are removed from assetRequests.
    /// </summary>
    private enum ELoadState
    {
        New,
        Loading,
        Loaded,
        NotFound,
    }
}
