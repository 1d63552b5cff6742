/// <summary>
/// Holds the outcome of a billing call: a response code, a message and an optional purchase. Only a
/// code of exactly 0 counts as success; every other code counts as failure.
/// </summary>
public class BillingResult
{
	private int _response;
	private string _message;
	private GooglePurchaseTemplate _purchase;
	
	public BillingResult(int code, string msg)
	{
		_response = code;
		_message = msg;
	}

	public BillingResult(int code, string msg, GooglePurchaseTemplate p) : this(code, msg)
	{
		_purchase = p;
	}

	public GooglePurchaseTemplate purchase
	{
		get
		{
			return _purchase;
		}
	}

	public int response
	{
		get
		{
			return _response;
		}
	}

	public string message
	{
		get
		{
			return _message;
		}
	}

	public bool isSuccess
	{
		get
		{
			return _response == 0;
		}
	}

	public bool isFailure
	{
		get
		{
			return !isSuccess;
		}
	}
}
