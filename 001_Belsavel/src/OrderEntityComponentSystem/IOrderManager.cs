/*
 * Declares an interface for order managers that has no members.
 */
namespace Belsavel.OrderEntityComponentSystem
{
	public interface IOrderManager
	{
	}
}
