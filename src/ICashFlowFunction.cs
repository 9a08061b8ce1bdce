/// <summary>
/// Defines a purchase backend: set it up with free-form arguments, buy with free-form arguments,
/// finish a purchase by transaction id, and query receipts.
/// </summary>
public interface ICashFlowFunction
{
    void Init(params object[] parameter);
    void BuyPoint(params object[] parameter);
    void FinishBuy(string transactionIdentifier);
    void QueryReceipt();
}
