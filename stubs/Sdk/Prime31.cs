// Stand-in for the Prime31 Google In-App Billing plugin (Prime31.GoogleIAB and its manager events). Billing is not rebuilt: it answers queries and purchases at the next frame, unpaid — no purchase ever succeeds through it; the player's purchases are those in `purchases`, which only a test fills.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
    public class GooglePurchase
    {
        public string productId;
        public string orderId;
        public string originalJson;
        public long purchaseTime;
        public string signature;
    }

    public class GoogleSkuInfo
    {
        public string productId;
    }

    public class GoogleIABManager
    {
        public static Action billingSupportedEvent;
        public static Action<string> billingNotSupportedEvent;
        public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
        public static Action<string> queryInventoryFailedEvent;
        public static Action<GooglePurchase> purchaseSucceededEvent;
        public static Action<string, int> purchaseFailedEvent;
        public static Action<GooglePurchase> consumePurchaseSucceededEvent;
        public static Action<string> consumePurchaseFailedEvent;
    }

    public static class GoogleIAB
    {
        /// <summary>
        /// The purchases the player owns and has not consumed.
        /// </summary>
        public static readonly List<GooglePurchase> purchases = new List<GooglePurchase>();
        public static bool logging;
        public static string publicKey;

        public static void enableLogging(bool b)
        {
            logging = b;
        }

        public static void init(string publicKey)
        {
            GoogleIAB.publicKey = publicKey;
            if (GoogleIABManager.billingSupportedEvent != null)
                GoogleIABManager.billingSupportedEvent();
        }

        public static void queryInventory(string[] skus)
        {
            var skuInfos = new List<GoogleSkuInfo>();
            foreach (string sku in skus)
                skuInfos.Add(new GoogleSkuInfo { productId = sku });
            var owned = new List<GooglePurchase>(purchases);
            Frames.Post(() =>
            {
                if (GoogleIABManager.queryInventorySucceededEvent != null)
                    GoogleIABManager.queryInventorySucceededEvent(owned, skuInfos);
            });
        }

        /// <summary>
        /// Unpaid: every purchase fails.
        /// </summary>
        public static void purchaseProduct(string sku, string payload)
        {
            Frames.Post(() =>
            {
                if (GoogleIABManager.purchaseFailedEvent != null)
                    GoogleIABManager.purchaseFailedEvent("purchase of " + sku + " not paid", 1);
            });
        }

        public static void consumeProduct(string sku)
        {
            GooglePurchase purchase = purchases.Find(p => p.productId == sku);
            if (purchase == null)
            {
                if (GoogleIABManager.consumePurchaseFailedEvent != null)
                    GoogleIABManager.consumePurchaseFailedEvent(sku + " is not owned");
                return;
            }
            purchases.Remove(purchase);
            if (GoogleIABManager.consumePurchaseSucceededEvent != null)
                GoogleIABManager.consumePurchaseSucceededEvent(purchase);
        }
    }

    /// <summary>
    /// The billing plugin's scene component.
    /// </summary>
    public class GooglePlayManager : MonoBehaviour
    {
        public static GooglePlayManager instance;

        private void Awake()
        {
            instance = this;
        }
    }
}
