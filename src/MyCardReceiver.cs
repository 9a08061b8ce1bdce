/*
 * Receives payment completion and cancellation result strings and passes each one unchanged to the
 * matching MyCard static method.
 */
using UnityEngine;
using LitJson;
using LuaInterface;
using UnityEngine.UI;

public class MyCardReceiver : MonoBehaviour
{
  void Start()
  {
    
  }
  //接收支付完成的回调的方法
  public void PayCompleted(string result)
  {
    MyCard.PayCompleted(result);
  }
  //接收支付取消的回调的方法
  public void PayCancel(string result)
  {
    MyCard.PayCancel(result);
  }
}
