/// <summary>
/// Holds a MyCard SDK JSON result as strings; Json.NET fills the properties by name, and
/// PayCompleted reads only ReturnCode and PayResult.
/// </summary>
public class SDKResult {
	public string ReturnCode { get; set; } 
	public string ReturnMsg { get; set; } 

	public string PayResult { get; set; } 
	public string FacTradeSeq { get; set; } 
	public string PaymentType { get; set; } 
	public string Amount { get; set; } 
	public string Currency { get; set; } 
	public string MyCardTradeNo { get; set; } 
	public string MyCardType { get; set; } 
	public string PromoCode { get; set; } 
	public string SerialId { get; set; } 
}
