using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Coroutines : MonoBehaviour {
    private const byte MAX_DELAY_TIMES = 3;
    private const int CAPACITY_DEFAULT_SIZE = 128;
    private const int CAPACITY_ADD_SIZE = 128;
    private static Coroutines m_Instance;

    public static Coroutines instance
    {
        get 
        {
            return m_Instance;
        }
    }
    private CoroutineList coroutineList;

    /// <summary>
    /// 累计执行时间，单位(s)
    /// </summary>
    private float elapsedTime;
    private float fpsGap;
    private float maxCost;
    private bool executeAdj;
    private bool overTime;
    public CoroutineNotify notifyHandler;
    private void Awake()
    {
        m_Instance = this;

        coroutineList = new CoroutineList();
        SetCostTimeLimit(20, 200);
    }

    private void Start()
    {
    }

    private void Update()
    {
        if (coroutineList.count == 0)
            return;

        if (overTime)
        {
            overTime = false;
            elapsedTime -= Time.deltaTime;
        }

        elapsedTime += Time.deltaTime;
    }

    IEnumerator InternalEnumerator(CoroutineInfo coroutineInfo)
    {
        yield return coroutineInfo.coroutine;


    }

    internal void ResumeCoroutine(CoroutineInfo coroutinInfo)
    {
        coroutineList.Add(coroutinInfo);

        coroutinInfo.coroutine = StartCoroutine(InternalEnumerator(coroutinInfo));
    }

    #region Start
    public static CoroutineInfo Start(IEnumerator enumerator)
    {
        return Start(enumerator, null, null, 0f);
    }

    public static CoroutineInfo Start(IEnumerator enumerator, float timeout)
    {
        return Start(enumerator, null, null, timeout);
    }

    public static CoroutineInfo Start(IEnumerator enumerator, CoroutineNotify notifyHandler)
    {
        return Start(enumerator, notifyHandler, null, 0f);
    }

    public static CoroutineInfo Start(IEnumerator enumerator, CoroutineNotify notifyHandler, float timeOut)
    {
        return Start(enumerator, notifyHandler, null, timeOut);
    }

    public static CoroutineInfo Start(IEnumerator enumerator, CoroutineNotify notifyHandler, object sender)
    {
        return Start(enumerator, notifyHandler, sender, 0f);
    }

    public static CoroutineInfo Start(IEnumerator enumerator, CoroutineNotify notifyHandler, object sender, float timeOut)
    {
        CoroutineInfo coroutinInfo = new CoroutineInfo(enumerator, notifyHandler, sender, timeOut);
        instance.ResumeCoroutine(coroutinInfo);

        return coroutinInfo;
    }
    #endregion
    public static bool Exist(CoroutineInfo coroutineInfo)
    {
        return instance.coroutineList.Exist(coroutineInfo);
    }
    public static void SetCostTimeLimit(int fps, float maxCost)
    {
        instance.fpsGap = 1f / fps;
        instance.maxCost = maxCost;
        instance.executeAdj = false;
        instance.overTime = false;
    }

    public static void StopCoroutine()
    {
        instance.coroutineList.Stop();
    }

    public static void StopCoroutine(object sender)
    {
        instance.coroutineList.Stop(sender);
    }

    public static int coroutineCount
    {
        get { return instance.coroutineList.count; }
    }

    #region CoroutineInfo
    public delegate void CoroutineNotify(CoroutineInfo coroutineInfo, ENotifyCause notifyCause);

    public enum ENotifyCause
    {
        /// <summary>
        /// 无状态
        /// </summary>
        None,
        /// <summary>
        /// 执行完成
        /// </summary>
        Ok,
        /// <summary>
        /// 执行超时
        /// </summary>
        TimeOut,
        /// <summary>
        /// 手动终止
        /// </summary>
        Break,
        /// <summary>
        /// 执行错误(异常)
        /// </summary>
        Error
    }

    public partial class CoroutineInfo
    {
        /// <summary>
        /// 协程计算
        /// </summary>
        public UnityEngine.Coroutine coroutine { get; internal set; }
        public object sender { get; internal set; }
        public string errorMessage { get; internal set; }
        /// <summary>
        /// 协程仓库
        /// </summary>
        internal Stack<IEnumerator> enumeratorStack;
        internal IEnumerator currentEnumerator;
        internal CoroutineNotify notifyHandler;
        /// <summary>
        /// 协程开始时间
        /// </summary>
        internal float startTime;
        /// <summary>
        /// 超时时间
        /// </summary>
        internal float timeout;
        /// <summary>
        /// 上一次用于执行的时间
        /// </summary>
        internal float lastExecuteTime;

        /// <summary>
        /// 是否被终止
        /// </summary>
        internal bool stopped;
        /// <summary>
        /// 是否结束
        /// </summary>
        internal bool ended;

        /// <summary>
        /// Delaycalls.
        /// </summary>
        internal byte delay;
        internal int index;

        public CoroutineInfo(IEnumerator enumerator, CoroutineNotify notifyHandler, object sender, float timeout)
        {
            this.enumeratorStack = new Stack<IEnumerator>();
            this.enumeratorStack.Push(enumerator);
            this.currentEnumerator = enumerator;
            this.notifyHandler = notifyHandler;
            this.sender = sender;
            this.timeout = timeout;
            this.startTime = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// 当前已执行时间
        /// </summary>
        public float elapsedTime
        {
            get 
            {
                return Time.realtimeSinceStartup - startTime;
            }
        }

        public float PendingTime
        {
            get 
            {
                return 0;
            }
        }

        public bool IsRunning
        {
            get 
            {
                return false;
            }
        }
        internal ExecuteResult MoveNext()
        {
            return new ExecuteResult();
        }


        public void Stop()
        {
        }
    }
    #endregion

    internal struct ExecuteResult
    {
        internal object current;
        internal EExecuteState executeState;
    }

    internal enum EExecuteState
    {
        Break,
        Continue,
        Error,
        Pending
    }

    internal class CoroutineList
    {
        private int capacity;
        private CoroutineInfo[] coroutineInfos;

        public int count {
            get;
            private set;
        }

        private void Grow(int capacityAddSize)
        {
            
        }

        internal void Add(CoroutineInfo coroutineInfo)
        {

        }

        internal void Remove(CoroutineInfo cex)
        {

        }

        internal bool Exist(CoroutineInfo coroutineInfo)
        {
            return false;
        }

        internal void Stop()
        {
        }

        internal void Stop(object sender)
        {
        }
    }

    public class CoroutineEvent
    {
        private Queue<CoroutineInfo> pendingQueue;

        public void Clear()
        {
        }

        internal void Pending(CoroutineInfo coroutineInfo)
        {
        }
        
        
        public void Continue()
        {
        }

        public void Continue(int count)
        {
        }

        /// <summary>
        /// Continue all pending coroutines.
        /// </summary>
        public void ContinueAll()
        {
        }
    }
}
