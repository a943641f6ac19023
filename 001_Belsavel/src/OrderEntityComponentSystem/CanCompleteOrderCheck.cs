namespace Belsavel.OrderEntityComponentSystem
{
	/// <summary>
	/// One extra condition for completing an order; every check must pass.
	/// </summary>
	public delegate bool CanCompleteOrderCheck(IOrder order, long time);
}
