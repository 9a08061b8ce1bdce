/*
 * Runs the purchase and analytics entry points of CashFlowManager, LuaHelper and KochavaSDK with
 * Lua recorder functions as their callbacks, then reads back what each callback received. Paid
 * answers are raised by the test itself through the static purchase lists and success events, so
 * each flow is seen both unpaid and paid. Answers that wait for a frame are released by
 * Frames.Step, and lines logged through Debug are checked in Debug.messages.
 */
using System;
using com.alipay.demo.trade.config;
using LuaFramework;
using LuaInterface;
using Prime31;
using UnityEngine;
using Xunit;

// J21 payments (Google billing, iOS IAP, MyCard, Alipay), J22 Kochava analytics; then their unpaid/paid/missing branches.
public class PaymentTests : LuaTest
{
    public PaymentTests()
    {
        // The purchase list is static and outlives a test, so it is emptied before each one.
        GoogleIAB.purchases.Clear();
        // rec(name) returns a function that appends name, then tostring of each argument,
        // space-separated, as one entry in log; nil arguments show as nil.
        lua.DoString(@"
            log = {}
            local function rec(name)
                return function(...)
                    local t = { name }
                    for i = 1, select('#', ...) do t[#t + 1] = tostring((select(i, ...))) end
                    log[#log + 1] = table.concat(t, ' ')
                end
            end
            success, fail, query = rec('success'), rec('fail'), rec('query')");
    }

    /// <summary>
    /// Fetches a global Lua function by name so it can be passed as a callback.
    /// </summary>
    LuaFunction F(string name)
    {
        return lua.GetFunction(name);
    }

    string Log()
    {
        // The entries are joined with ';', so an empty log gives an empty string.
        lua.DoString("LOG = table.concat(log, ';')");
        return (string)lua["LOG"];
    }

    [Fact]
    public void CashFlowBuysThroughGoogleBilling()
    {
        new GameObject("billing").AddComponent<GooglePlayManager>();
        GoogleIAB.purchases.Add(new GooglePurchase { productId = "point2", orderId = "o2" });
        CashFlowManager.Init(F("success"), F("fail"), F("query"), new[] { "point1", "point2" }, "key");
        Frames.Step();
        // After one step, Init reports the already-owned point2 through the query callback, order
        // id o2 included.
        Assert.Equal("query point2 null nil 0 QueryReceipt o2 nil", Log());
        GoogleIAB.purchases.Clear();
        CashFlowManager.BuyPoint("point1");
        Frames.Step();
        Assert.EndsWith(";fail", Log());
        // With no purchase on file, BuyPoint("point1") ends in exactly one fail entry.
        Assert.Single(Log().Split(';'), s => s == "fail");

        // a paid answer, raised by the test alone
        var paid = new GooglePurchase { productId = "point1" };
        GoogleIAB.purchases.Add(paid);
        GoogleIABManager.purchaseSucceededEvent(paid);
        Assert.EndsWith(";fail;success point1", Log());
        // Raising the success event records success with the product id and empties the purchase
        // list.
        Assert.Empty(GoogleIAB.purchases);
    }

    [Fact]
    public void WithoutGooglePlayManagerInitLogsAndBuyDoesNothing()
    {
        CashFlowManager.Init(F("success"), F("fail"), F("query"), new[] { "point1" }, "key");
        CashFlowManager.BuyPoint("point1");
        Frames.Step();
        // With no GooglePlayManager in the scene, Init only logs an error and no callback runs.
        Assert.Contains("Error: GooglePlayManager Not Found in Scene", Debug.messages);
        Assert.Equal("", Log());
    }

    [Fact]
    public void IAPBuysThroughStoreKit()
    {
        LuaHelper.InitIAP(F("success"), F("fail"), F("query"), new[] { "gem1", "gem2" }, "key");
        LuaHelper.BuyPoint(0);
        LuaHelper.QueryReceipt();
        // BuyPoint(0) picks gem1, the first id given to InitIAP, and fails at once; QueryReceipt
        // with no open transaction records nothing.
        Assert.Equal("fail gem1", Log());

        StoreKitEventListener.openTransactions.Add("t1");
        LuaHelper.QueryReceipt();
        LuaHelper.FinishBuy("t1");
        LuaHelper.QueryReceipt();
        // An open transaction is reported once through query; after FinishBuy it is no longer
        // reported.
        Assert.Equal("fail gem1;query t1", Log());

        // a paid answer, raised by the test alone
        StoreKitEventListener.purchaseSucceededEvent("gem2", "t2");
        // The success event passes the product id and the transaction id through to Lua.
        Assert.EndsWith(";success gem2 t2", Log());
    }

    [Fact]
    public void MyCardPaysThroughItsReceiver()
    {
        LuaHelper.InitMyCard(F("success"), F("fail"));
        LuaHelper.BuyMyCard("auth", "MyCardReceiver", true);
        Assert.Equal("auth", MyCardSDK.authCode);
        Assert.True(MyCardSDK.sandBoxMode);
        Assert.Equal("", Log());
        Frames.Step();
        // BuyMyCard stores the auth code and the sandbox flag; its answer waits for the next step,
        // which gives a fail with a JSON body.
        Assert.StartsWith("fail {", Log());

        // a paid result, given by the test alone
        string paid = "{\"ReturnCode\":\"1\",\"PayResult\":\"3\",\"FacTradeSeq\":\"F1\"}";
        // The receiver object is found by the name passed to BuyMyCard.
        MyCardReceiver receiver = GameObject.Find("MyCardReceiver").GetComponent<MyCardReceiver>();
        receiver.PayCompleted(paid);
        Assert.EndsWith(";success " + paid, Log());
        receiver.PayCancel("{\"ReturnCode\":\"-1\"}");
        // PayCompleted hands the raw JSON to success, and PayCancel hands it to fail.
        Assert.EndsWith(";fail {\"ReturnCode\":\"-1\"}", Log());

        // a later payment under another receiver name reaches Lua too
        LuaHelper.BuyMyCard("auth2", "CardReceiver2", true);
        Frames.Step();
        // Under a new receiver name the fail still reaches Lua, and its JSON contains not paid.
        Assert.Matches(";fail \\{[^;]*not paid[^;]*\\}$", Log());
    }

    [Fact]
    public void AliPayOrderIsRefusedToTheListener()
    {
        LuaHelper.InitAliPay();
        LuaHelper.BuyAliPay("app1", "seller1", "pem", "http://127.0.0.1/notify", "T1", "Gems", "100 gems", "1.00");
        // BuyAliPay copies its first four arguments into the static AlipayConfig fields.
        Assert.Equal(new[] { "app1", "seller1", "pem", "http://127.0.0.1/notify" },
            new[] { AlipayConfig.appid, AlipayConfig.seller_id, AlipayConfig.private_key_pem, AlipayConfig.notify_url });
        Frames.Step();
        // One step later the outcome for order T1 is logged through Debug; only that log entry is
        // checked.
        Assert.Contains("Log: AliPay result: T1: refused, not paid", Debug.messages);
    }

    [Fact]
    public void LuaSendsKochavaEvents()
    {
        var sdk = new KochavaSDK();
        lua["kochava"] = sdk;
        lua.DoString(@"
            kochava:Initialize()
            kochava:SetAppGuid('guid1')
            local e = Kochava.Event('purchase')
            e:set_price(9.99)
            e:set_name('gems')
            kochava:SendEvent(e)
            NAME = e:getEventName()");
        Assert.True(sdk.initialized);
        Assert.Equal("guid1", sdk.appGuid);
        // Exactly one event is sent, and it carries the price and name set from Lua.
        Kochava.Event sent = Assert.Single(sdk.sentEvents);
        Assert.Equal(9.99, sent.price);
        Assert.Equal("gems", sent.name);
        Assert.Equal("purchase", lua["NAME"]);
    }

    [Theory]
    [InlineData("kochava:SendEvent()", "invalid arguments to method: KochavaSDK.SendEvent")]
    [InlineData("Kochava.Event('buy'):set_price('x')", "bad argument #2 to 'Kochava.Event.set_price' (number expected, got string)")]
    public void WrongKochavaArgumentsGiveTheWrapsLuaError(string chunk, string error)
    {
        lua["kochava"] = new KochavaSDK();
        // Each wrong call fails inside DoString as a LuaException whose message names the wrapped
        // method.
        Assert.Contains(error, Assert.Throws<LuaException>(() => lua.DoString(chunk)).Message);
    }
}
