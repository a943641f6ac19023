namespace Belsavel.UI
{
	/// <summary>
	/// Controller of the customer-service info view (named by CustomerServiceInfoViewConfig).
	/// </summary>
	public class CustomerServiceInfoViewController
	{
	}
}
