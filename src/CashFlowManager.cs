using UnityEngine;
using LuaInterface;
using System;
public static class CashFlowManager
{
    static public LuaFunction luaBuyPointSucceess = null;
    static public LuaFunction luaBuyPointFail = null;
    static public LuaFunction luaQueryReceipt = null;

    static private ICashFlowFunction cashFlowFunction;

    static public void Init(LuaFunction success, LuaFunction fail, LuaFunction query, string[] productName , string publicKey)
    {
        #if UNITY_ANDROID
        cashFlowFunction = GoogleIAP.Instance;
        #endif
        if (cashFlowFunction == null)
            return;
        luaBuyPointSucceess = success;
        luaBuyPointFail = fail;
        luaQueryReceipt = query;
        cashFlowFunction.Init(productName , publicKey);
    }
 
    static public void BuyPoint(params System.Object[] parameter)
    {
		if ( cashFlowFunction == null )
        	return;

        cashFlowFunction.BuyPoint(parameter);
    }

    static public void FinishBuy(string transactionIdentifier)
    {
		if ( cashFlowFunction == null )
        	return;

        cashFlowFunction.FinishBuy(transactionIdentifier);
    }

    static public void QueryReceipt()
    {
        if (cashFlowFunction == null)
            return;

        cashFlowFunction.QueryReceipt();
    }
	
}
