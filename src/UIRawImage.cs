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
    }

    public void SetLoopEndCallBack(LuaFunction function)
    {
    }

    public void StopShiftUV()
    {
    }

    public void ClearUV()
    {
    }

    public void ChangeUV()
    {
    }

    public void ChangeOrder(int order)
    {
    }

    private void Update()
    {
    }
}
