/*
 * Animates a RawImage by stepping uvRect across a horizontal strip of shiftCount equal frames.
 * ShiftUV sets the range and loop count and shows startOrder; Update then advances one frame each
 * time more than shiftInterval seconds have passed. With loopTimes -1 it wraps forever, otherwise
 * it stops after the set loops and calls the Lua callback.
 */
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;

public class UIRawImage : RawImage
{
    [SerializeField]
    public bool shiftUV;
    [SerializeField]
    public int shiftCount;
    [SerializeField]
    public float shiftInterval;
    int nowOrder;
    int startOrder;
    int loopTimes;
    float shiftTime;
    LuaFunction luaCallBack;

    public void ShiftUV(int startOrder, int maxOrder, float interval, int loopTimes = -1)
    {
        this.startOrder = startOrder;
        this.shiftCount = maxOrder;
        this.shiftInterval = interval;
        this.loopTimes = loopTimes;
        StopShiftUV();
        ChangeOrder(startOrder);
        shiftUV = true;
    }

    public void SetLoopEndCallBack(LuaFunction function)
    {
        luaCallBack = function;
    }

    public void StopShiftUV()
    {
        shiftUV = false;
        shiftTime = 0;
    }

    public void ClearUV()
    {
        uvRect = new Rect(0, 0, 1, 1);
    }

    public void ChangeUV()
    {
        nowOrder++;
        // Example: startOrder 0, shiftCount 4, loopTimes 1 stops once nowOrder exceeds 0 + 2 × 4 -
        // 1 = 7, so frames 0 to 7 show (two passes); loopTimes 0 gives one pass.
        if (loopTimes != -1 && nowOrder > (startOrder + (loopTimes + 1) * shiftCount - 1))
        {
            StopShiftUV();
            if (luaCallBack != null)
                luaCallBack.Call();
            return;
        }
        if (loopTimes == -1 && nowOrder > (startOrder + shiftCount - 1))
            nowOrder = startOrder;
        ChangeOrder(nowOrder);
    }

    public void ChangeOrder(int order)
    {
        nowOrder = order;
        // The modulo folds any order onto the strip: order 5 with shiftCount 4 gives x 0.25 and
        // width 0.25.
        uvRect = new Rect((float)(nowOrder % shiftCount) / shiftCount, 0, 1f / shiftCount, 1);
    }

    private void Update()
    {
        // A strip of one frame or none is never stepped.
        if (!shiftUV || shiftCount <= 1)
            return;
        shiftTime += Time.deltaTime;
        if (shiftTime > shiftInterval)
        {
            shiftTime = 0;
            ChangeUV();
        }
    }
}
