/// <summary>
/// The purchase record BillingResult carries; no member of it is used.
/// </summary>
public class GooglePurchaseTemplate
{
}
