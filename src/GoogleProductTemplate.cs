/// <summary>
/// A plain holder for one product's listing details, with every field stored as a string.
/// </summary>
public class GoogleProductTemplate
{
	public string SKU;
	public string price;
	public string title;
	public string description;
	public string priceAmountMicros;
	public string priceCurrencyCode;
}
