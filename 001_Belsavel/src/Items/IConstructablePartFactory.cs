/*
 * Builds a constructable part from a part id and quantity.
 */
namespace Belsavel.Items
{
	public interface IConstructablePartFactory {
		ConstructablePart MakeConstructablePart(int partId, int quantity);
	}
}
