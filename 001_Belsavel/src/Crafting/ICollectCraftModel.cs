/*
 * A craft collection action that reports success.
 */
namespace Belsavel.Crafting
{
	public interface ICollectCraftModel
	{
	    bool CollectCraft ();
	}
}
