/*
 * A harvest action on an object that also tracks errors.
 */
using Belsavel.ErrorHandling;

namespace Belsavel.Crafting
{
    public interface IHarvestCraftModel : IErrorTracker
    {
        bool HarvestCraft();
    }
}
