// Stand-in for the iOS StoreKit plugin's listener (StoreKitEventListener). Billing is not rebuilt: it answers unpaid — every purchase fails, and it holds no open transaction unless a test adds one.
using System;
using System.Collections.Generic;

public static class StoreKitEventListener
{
    /// <summary>
    /// Identifiers of the transactions not yet finished.
    /// </summary>
    public static readonly List<string> openTransactions = new List<string>();

    public static Action<string, string> purchaseSucceededEvent;
    public static Action<string> purchaseFailedEvent;

    /// <summary>
    /// Raised by checkPurchaseInProgress for each open transaction.
    /// </summary>
    public static Action<string> purchaseInProgressEvent;

    /// <summary>
    /// Unpaid: every purchase fails.
    /// </summary>
    public static void purchaseProduct(string productId)
    {
        if (purchaseFailedEvent != null)
            purchaseFailedEvent(productId);
    }

    public static void finishTransaction(string transactionIdentifier)
    {
        openTransactions.Remove(transactionIdentifier);
    }

    public static void checkPurchaseInProgress()
    {
        foreach (string transaction in openTransactions.ToArray())
        {
            if (purchaseInProgressEvent != null)
                purchaseInProgressEvent(transaction);
        }
    }
}
