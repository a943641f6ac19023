/*
 * Defines a paged scroll view. It exposes events for scroll delta changes, changes to the visible
 * element range, and elements being instantiated, shown, hidden or centered. Configure takes the
 * total element count and the index to start at, and PrevPage and NextPage move between pages.
 */
namespace Belsavel.Game {
    public interface IInfiniteScrollView {
        InfiniteScrollViewEvents.ScrollDeltaChange OnScrollDeltaChanged { get; }
        InfiniteScrollViewEvents.ScrollVisibleRange OnElementRangeChanged { get; }
        InfiniteScrollViewEvents.ScrollElementChange OnElementInstantiated { get; }
        InfiniteScrollViewEvents.ScrollElementChange OnElementShown { get; }
        InfiniteScrollViewEvents.ScrollElementChange OnElementHidden { get; }
        InfiniteScrollViewEvents.ScrollElementChange OnElementCentered { get; }

        void Configure(int totalElements, int startingElementIndex);
        void PrevPage();
        void NextPage();
    }
}
