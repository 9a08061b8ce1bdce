// Stand-in for the iOS StoreKit plugin's listener (StoreKitEventListener). Billing is not rebuilt: it answers unpaid — it holds no open transaction unless a test adds one.
using System;
using System.Collections.Generic;

public static class StoreKitEventListener
{
    /// <summary>
    /// Identifiers of the transactions not yet finished.
    /// </summary>
    public static readonly List<string> openTransactions = new List<string>();

    /// <summary>
    /// Raised by checkPurchaseInProgress for each open transaction.
    /// </summary>
    public static Action<string> purchaseInProgressEvent;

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
