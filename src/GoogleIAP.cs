/*
 * Adapts Google Play billing, through the Prime31 GoogleIAB plugin, to the ICashFlowFunction calls
 * that CashFlowManager forwards, and reports results to the Lua functions CashFlowManager stores.
 * Init subscribes the handlers, starts billing with a public key and queries inventory for the
 * product ids. A purchase runs from BuyPoint to purchaseSucceededEvent, which consumes it, then to
 * consumePurchaseSucceededEvent, which calls the Lua success function; purchase failures call the
 * Lua fail function.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Prime31;

public class GoogleIAP : ICashFlowFunction
{


    static GoogleIAP instance;

    public static GoogleIAP Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GoogleIAP();

            }
            // Returns null when no GooglePlayManager is in the scene, which makes
            // CashFlowManager.Init return before storing its callbacks. An object found by the
            // search is not stored, so the search repeats on each access while
            // GooglePlayManager.instance stays null.
            if (GooglePlayManager.instance == null)
            {
                GooglePlayManager tempObj = GameObject.FindObjectOfType<GooglePlayManager>();
                if (tempObj == null)
                {
                    Debug.LogError("GooglePlayManager Not Found in Scene");
                    return null;
                }
            }
            return instance;

        }
    }

    /// <summary>
    /// Product ids from Init; inventory results reach Lua only for purchases whose productId is in
    /// this list.
    /// </summary>
    string[] productName;


    /// <summary>
    /// Expects parameter[0] to be a string[] of product ids and parameter[1] the public key string,
    /// the order CashFlowManager.Init passes them. Each call runs AddListener again, so a second
    /// Init without RemoveListener subscribes every handler twice.
    /// </summary>
    public void Init( params System.Object[] parameter )
    {
        string[] tempProductName = parameter[0] as string[];

        foreach (var item in tempProductName)
        {
            Debug.Log(item);
        }
        AddListener();
        GoogleIAB.enableLogging(true);
        GoogleIAB.init(parameter[1] as string);
        GoogleIAB.queryInventory(tempProductName);
        productName = tempProductName;
    }

    public void BuyPoint(params System.Object[] parameter)
    {
        string payload;
        // The same developer payload goes with every purchase.
        payload = "test";
        GoogleIAB.purchaseProduct(parameter[0] as string, payload);
    }

    public void FinishBuy(string productId)
    {
    }

    public void QueryReceipt()
    {
       
    }
    public void AddListener()
    {
        //服务可用回调事件
        GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
        GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
        //购买查询事件
        GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
        //购买前置
        GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
        //购买消费
        GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
        GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
    }

    public void RemoveListener()
    {
        //服务可用回调事件
        GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
        GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
        //购买查询事件
        GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
        //购买前置
        GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
        //购买消费
        GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
        GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
    }

    private void billingSupportedEvent()
    {
        Debug.Log("billingSupportedEvent");
    }

    private void billingNotSupportedEvent(string error)
    {
       
    }

    private void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
    {
        foreach (var item in purchases)
        {
            if (Array.Exists(productName, (pName) => { return pName == item.productId; }))
            {
                // The Lua receipt function gets, in order: product id, re-serialized original
                // JSON, a null user id, purchase time as text, the state "QueryReceipt", the order
                // id and the signature.
                string transactionIdentifier = item.productId;
                string tempReceipt = JsonConvert.SerializeObject(item.originalJson);
                string tempModUserId = null;
                string tempPurchareTime = item.purchaseTime.ToString();
                string tempState = "QueryReceipt";
                string tempTransIdentifier = item.orderId;
                string tempSignture = item.signature;
                if (CashFlowManager.luaQueryReceipt != null)
                    CashFlowManager.luaQueryReceipt.Call(transactionIdentifier, tempReceipt, tempModUserId, tempPurchareTime, tempState, tempTransIdentifier, tempSignture);
            }
        }
    }

    private void queryInventoryFailedEvent(string error)
    {
        
    }

    private void purchaseCompleteAwaitingVerificationEvent(string purchaseData, string signature)
    {
        
    }

    private void purchaseSucceededEvent(GooglePurchase purchase)
    {
        // Consumes at once, so Lua hears of success only after consumption completes.
        GoogleIAB.consumeProduct(purchase.productId);
    }

    /// <summary>
    /// The error text and response code are not passed on; the Lua fail function is called with no
    /// arguments.
    /// </summary>
    private static void purchaseFailedEvent(string error , int response)
    {
        if(CashFlowManager.luaBuyPointFail!=null)
            CashFlowManager.luaBuyPointFail.Call();
    }

    private void consumePurchaseSucceededEvent(GooglePurchase purchase)
    {
        if (CashFlowManager.luaBuyPointSucceess != null)
            CashFlowManager.luaBuyPointSucceess.Call(purchase.productId);
        
    }

    /// <summary>
    /// Its body is empty, so a failed consumption reaches neither Lua function.
    /// </summary>
    private static void consumePurchaseFailedEvent(string error)
    {
    }
}
