/*
 * Reports how many elements a wrapping collection allocates and the index it starts at.
 */
using Belsavel.Core;

namespace Belsavel.UI
{
    public interface ICollectionWrapViewDataProvider
    {
        int GetAllocatedElementsCount();
        int GetStartingElementIndex();
	}
}
