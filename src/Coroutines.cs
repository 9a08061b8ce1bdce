/*
 * Runs coroutines through one scene-wide MonoBehaviour that wraps each IEnumerator in a
 * CoroutineInfo and drives it from InternalEnumerator. That wrapper steps the info's stack of
 * nested enumerators, times each step, and ends the coroutine with a notify callback on
 * completion, exception, timeout or Stop. Update resets the per-frame cost before coroutines
 * resume. When a frame's deltaTime exceeds fpsGap, steps that push the frame past maxCost make
 * later coroutines that frame wait up to three frames. Live infos sit in CoroutineList, a
 * swap-remove array, and CoroutineEvent parks coroutines until Continue releases them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

public partial class Coroutines : MonoBehaviour {
    private const byte MAX_DELAY_TIMES = 3;
    private const int CAPACITY_DEFAULT_SIZE = 128;
    private const int CAPACITY_ADD_SIZE = 128;
    /// <summary>
    /// Set in Awake and read by every static member, so Start, Exist and the rest fail with a null
    /// reference until this component has awoken.
    /// </summary>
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
    /// <summary>
    /// Frame interval in seconds above which the budget applies: 1 / fps, so 20 fps gives 0.05 s.
    /// </summary>
    private float fpsGap;
    /// <summary>
    /// Per-frame budget in milliseconds, compared against frameCost * 1000.
    /// </summary>
    private float maxCost;
    /// <summary>
    /// True for a frame whose deltaTime exceeded fpsGap; only then can overTime be raised.
    /// </summary>
    private bool executeAdj;
    /// <summary>
    /// Raised mid-frame once the budget is spent; coroutines resuming later that frame delay
    /// themselves, and the next Update clears it.
    /// </summary>
    private bool overTime;
    /// <summary>
    /// 本帧协程已用的执行时间，单位(s)
    /// </summary>
    private float frameCost;
    public CoroutineNotify notifyHandler;
    private void Awake()
    {
        m_Instance = this;

        coroutineList = new CoroutineList();
        // With these values, frames longer than 0.05 s allow 200 ms of coroutine steps.
        SetCostTimeLimit(20, 200);
    }

    private void Start()
    {
    }

    private void Update()
    {
        // Unity resumes yield-null coroutines after Update, so clearing here starts each frame's
        // budget before any step runs.
        frameCost = 0f;
        // Returning early leaves elapsedTime unchanged while no coroutines are registered.
        if (coroutineList.count == 0)
            return;

        if (overTime)
        {
            overTime = false;
            // This cancels the addition below, so elapsedTime, and with it every PendingTime,
            // stands still for the frame after the budget was exceeded.
            elapsedTime -= Time.deltaTime;
        }

        elapsedTime += Time.deltaTime;
        // 帧间隔超过fpsGap时, 本帧协程最多执行maxCost毫秒
        executeAdj = Time.deltaTime > fpsGap;
    }

    IEnumerator InternalEnumerator(CoroutineInfo coroutineInfo)
    {
        // For a new info this property is assigned only after StartCoroutine returns, so this
        // yields null and the first step runs on a later frame.
        yield return coroutineInfo.coroutine;

        while (true)
        {
            // Timeout uses real time since creation; zero or less disables it, and it is checked
            // before every step, including while parked on an event.
            if (coroutineInfo.timeout > 0 && coroutineInfo.elapsedTime >= coroutineInfo.timeout)
            {
                Finish(coroutineInfo, ENotifyCause.TimeOut);
                yield break;
            }
            // 本帧已超出预算: 顺延到下一帧, 最多MAX_DELAY_TIMES次
            if (overTime && coroutineInfo.delay < MAX_DELAY_TIMES)
            {
                coroutineInfo.delay++;
                yield return null;
                continue;
            }
            // After three delayed frames the step runs even when over budget.
            coroutineInfo.delay = 0;
            long start = Stopwatch.GetTimestamp();
            ExecuteResult result = coroutineInfo.MoveNext();
            // Ticks divided by Stopwatch.Frequency give seconds.
            coroutineInfo.lastExecuteTime = (float)(Stopwatch.GetTimestamp() - start) / Stopwatch.Frequency;
            frameCost += coroutineInfo.lastExecuteTime;
            // Example: steps of 150 ms and then 60 ms reach 210 ms, over the 200 ms budget, so
            // overTime is raised.
            if (executeAdj && frameCost * 1000 > maxCost)
                overTime = true;
            // A Stop called inside the step has already run Finish, so leaving here avoids a
            // second removal and notification.
            if (coroutineInfo.ended)
                yield break;
            if (result.executeState == EExecuteState.Break || result.executeState == EExecuteState.Error)
            {
                Finish(coroutineInfo, result.executeState == EExecuteState.Break ? ENotifyCause.Ok : ENotifyCause.Error);
                yield break;
            }
            // Passes the user's yielded value through for Unity to wait on; a Pending result
            // yields null, so a parked coroutine polls again next frame.
            yield return result.current;
        }
    }

    /// <summary>
    /// Marks ended and removes the info before notifying, so the handler sees IsRunning and Exist
    /// both false.
    /// </summary>
    internal void Finish(CoroutineInfo coroutineInfo, ENotifyCause notifyCause)
    {
        coroutineInfo.ended = true;
        coroutineList.Remove(coroutineInfo);
        if (coroutineInfo.notifyHandler != null)
            coroutineInfo.notifyHandler(coroutineInfo, notifyCause);
    }

    /// <summary>
    /// Registers before starting, so the coroutine is counted and stoppable at once; the returned
    /// Unity Coroutine is kept for Stop.
    /// </summary>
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

    /// <summary>
    /// A zero timeOut disables the timeout; the first step runs on a later frame, not inside this
    /// call.
    /// </summary>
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
    /// <summary>
    /// Can be called at any time; it also clears any current over-budget state.
    /// </summary>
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

    /// <summary>
    /// Matches with object.Equals, so passing null stops the coroutines started without a sender.
    /// </summary>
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
        /// <summary>
        /// Slot in CoroutineList's array, kept current by Add and Remove.
        /// </summary>
        internal int index;
        /// <summary>
        /// 开始等待CoroutineEvent时的累计执行时间, 不在等待时为-1
        /// </summary>
        internal float pendingStart = -1;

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

        /// <summary>
        /// Measured on the manager's elapsedTime rather than real time, so it pauses whenever that
        /// clock does; 0 when not waiting.
        /// </summary>
        public float PendingTime
        {
            get 
            {
                return pendingStart < 0 ? 0 : instance.elapsedTime - pendingStart;
            }
        }

        public bool IsRunning
        {
            get 
            {
                return !ended;
            }
        }
        /// <summary>
        /// A yielded IEnumerator is treated as a nested call: it is pushed and stepped in the same
        /// call, and an exhausted one is popped so its parent resumes at once. If A yields B and B
        /// yields 1, one call returns Continue with 1. An empty stack gives Break, an exception
        /// gives Error with errorMessage set, and a CoroutineEvent parks the info and gives
        /// Pending.
        /// </summary>
        internal ExecuteResult MoveNext()
        {
            ExecuteResult result = new ExecuteResult();
            result.executeState = EExecuteState.Pending;
            // While parked nothing is stepped; the caller keeps polling each frame until Continue
            // resets pendingStart.
            if (pendingStart >= 0)
                return result;
            try
            {
                while (enumeratorStack.Count > 0)
                {
                    currentEnumerator = enumeratorStack.Peek();
                    if (!currentEnumerator.MoveNext())
                    {
                        enumeratorStack.Pop();
                        continue;
                    }
                    object current = currentEnumerator.Current;
                    if (current is IEnumerator)
                    {
                        enumeratorStack.Push((IEnumerator)current);
                        continue;
                    }
                    if (current is CoroutineEvent)
                    {
                        ((CoroutineEvent)current).Pending(this);
                        return result;
                    }
                    result.current = current;
                    result.executeState = EExecuteState.Continue;
                    return result;
                }
                result.executeState = EExecuteState.Break;
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                UnityEngine.Debug.LogException(e);
                result.executeState = EExecuteState.Error;
            }
            return result;
        }


        /// <summary>
        /// The cast reaches MonoBehaviour.StopCoroutine, which the static StopCoroutine members of
        /// this class hide.
        /// </summary>
        public void Stop()
        {
            if (ended)
                return;
            stopped = true;
            ((MonoBehaviour)instance).StopCoroutine(coroutine);
            instance.Finish(this, ENotifyCause.Break);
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

    /// <summary>
    /// Unordered array of live infos with constant-time add, remove and membership, using each
    /// info's index.
    /// </summary>
    internal class CoroutineList
    {
        private int capacity;
        private CoroutineInfo[] coroutineInfos;

        public int count {
            get;
            private set;
        }

        internal CoroutineList()
        {
            Grow(CAPACITY_DEFAULT_SIZE);
        }

        private void Grow(int capacityAddSize)
        {
            // Array.Resize keeps the existing entries, and capacity grows in steps of 128.
            capacity += capacityAddSize;
            Array.Resize(ref coroutineInfos, capacity);
        }

        internal void Add(CoroutineInfo coroutineInfo)
        {
            if (count == capacity)
                Grow(CAPACITY_ADD_SIZE);
            coroutineInfo.index = count;
            coroutineInfos[count++] = coroutineInfo;
        }

        // 末尾的协程移到空出的位置
        internal void Remove(CoroutineInfo coroutineInfo)
        {
            if (!Exist(coroutineInfo))
                return;
            // With [A, B, C], removing A moves C to slot 0 and sets its index to 0, drops count to
            // 2 and clears slot 2; removing the last entry writes it over itself before clearing.
            CoroutineInfo last = coroutineInfos[--count];
            coroutineInfos[coroutineInfo.index] = last;
            last.index = coroutineInfo.index;
            coroutineInfos[count] = null;
        }

        internal bool Exist(CoroutineInfo coroutineInfo)
        {
            // A removed info keeps its old index, so the identity test rejects it once another
            // info takes that slot or count shrinks.
            return coroutineInfo != null && coroutineInfo.index < count && coroutineInfos[coroutineInfo.index] == coroutineInfo;
        }

        internal void Stop()
        {
            // Goes backward because each Stop swaps the last entry into slot i; that entry was
            // already visited, so nothing is skipped.
            for (int i = count - 1; i >= 0; i--)
                coroutineInfos[i].Stop();
        }

        internal void Stop(object sender)
        {
            for (int i = count - 1; i >= 0; i--)
                if (Equals(coroutineInfos[i].sender, sender))
                    coroutineInfos[i].Stop();
        }
    }

    /// <summary>
    /// Yield an instance from a coroutine to park it until Continue releases it, first in, first
    /// out.
    /// </summary>
    public class CoroutineEvent
    {
        private Queue<CoroutineInfo> pendingQueue = new Queue<CoroutineInfo>();

        /// <summary>
        /// Does not reset pendingStart, so cleared coroutines stay parked until stopped or timed
        /// out.
        /// </summary>
        public void Clear()
        {
            pendingQueue.Clear();
        }

        internal void Pending(CoroutineInfo coroutineInfo)
        {
            coroutineInfo.pendingStart = instance.elapsedTime;
            pendingQueue.Enqueue(coroutineInfo);
        }
        
        
        public void Continue()
        {
            Continue(1);
        }

        public void Continue(int count)
        {
            // Releases at most count, fewer if the queue runs out.
            for (; count > 0 && pendingQueue.Count > 0; count--)
                pendingQueue.Dequeue().pendingStart = -1;
        }

        /// <summary>
        /// Continue all pending coroutines.
        /// </summary>
        public void ContinueAll()
        {
            Continue(pendingQueue.Count);
        }
    }
}
