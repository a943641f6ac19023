/*
 * Supplies data for a fixed grid of 75 ball cells and marks a cell as called when its one-based
 * number is in the stored called list. Present runs Configure on the view, which registers this
 * controller as data provider and callback subscriber and reloads. OnSetupElement then configures
 * each cell from its zero-based index. Refresh with one number appends it and reloads only that
 * cell. Refresh with a list replaces the stored list and reloads every cell.
 */
namespace Belsavel.Game
{
    using System;
    using System.Collections.Generic;

    using Belsavel.UI;

    public class BallCalledData
    {
        public bool isCalled;
    }

    public class BallCalledCollectionViewController : IDisposable, ICollectionElementDataProvider<BallCalledData>, ICollectionElementCallbackSubscriber, ICollectionViewDataProvider
    {
        private BallCalledCollectionView _ballCalledCollectionView;
        /// <summary>
        /// Called ball numbers, one-based. The cell at index i counts as called when i+1 is in this
        /// list.
        /// </summary>
        private IList<int> _ballCalledNumbers;
        private bool _hasBeenPresented;

        public BallCalledCollectionViewController(BallCalledCollectionView inView)
        {
            _ballCalledNumbers = new List<int>();
            _ballCalledCollectionView = inView;
            _hasBeenPresented = false;
        }

        /// <summary>
        /// Set true only by ShowView, which runs through the static Present.
        /// </summary>
        public bool HasBeenPresented { get { return _hasBeenPresented; } }

        public static void Present(BallCalledCollectionViewController controller)
        {
            controller.ShowView();
        }

        private void ShowView()
        {
            _ballCalledCollectionView.Configure(this);
            _hasBeenPresented = true;
        }

        private void Dismiss()
        {
        }

        /// <summary>
        /// Disposes the view wrapper and nulls it, so a repeated Dispose skips the block.
        /// </summary>
        public void Dispose()
        {
            if (null != _ballCalledCollectionView)
            {
                _ballCalledCollectionView.Dispose();
                _ballCalledCollectionView = null;
            }
        }

        // ICollectionElementDataProvider
        public BallCalledData GetElementData(int index)
        {
            BallCalledData data = new BallCalledData();
            data.isCalled = isNumberCalledForIndex(index);
            return data;
        }

        private bool isNumberCalledForIndex(int index)
        {
            // Converts the zero-based cell index to a ball number. Index 0 checks for ball 1, and
            // index 74 checks for ball 75. Contains scans the list linearly.
            return _ballCalledNumbers.Contains(index+1);
        }

        // ICollectionViewDataProvider
        public int GetElementsCount()
        {
            const int maxNumBalls = 75; // there are always 75 balls possible to call
            return maxNumBalls;
        }

        public string GetElementName(int index)
        {
            return "BingoBallCalledOutNumberView";
        }

        public string GetStandinName(int index)
        {
            return "----------";
        }

        public Size GetElementSize(int index)
        {
            // Every cell gets the same fixed 46 by 19 size, and both flexible values are 0.
            return new Size(46,19);
        }

        public Size GetElementMinSize(int index)
        {
            return new Size(46,19);
        }

        public int GetElementFlexibleWidth(int index)
        {
            return 0;
        }

        public int GetElementFlexibleHeight(int index)
        {
            return 0;
        }

        // ICollectionElementCallbackSubscriber

        public void OnSetupElement(ICollectionViewElement element)
        {
            // Elements must be BallCalledCellView instances. For any other type the as-cast yields
            // null and the Configure call below cannot run.
            BallCalledCellView view = element as BallCalledCellView;
            BallCalledData data = GetElementData(element.Index);
            view.Configure(new BallCalledCellViewConfig {
                ballNumber = (element.Index + 1).ToString(),
                isCalled = data.isCalled
            });
        }

        public void OnCleanupElement(ICollectionViewElement element) {}

        public void Refresh(int ballCalledNumber)
        {
            _ballCalledNumbers.Add(ballCalledNumber);
            // Ball number n maps back to cell n-1, so calling ball 12 reloads only cell 11. A
            // duplicate number is appended again but leaves the called state unchanged.
            _ballCalledCollectionView.ReloadIndex(ballCalledNumber - 1);
        }

        public void Refresh(IList<int> ballCalledNumbers)
        {
            // Stores the caller's list instance itself rather than a copy, so a later
            // single-number Refresh adds into that same list.
            _ballCalledNumbers = ballCalledNumbers;
            _ballCalledCollectionView.ReloadData();
        }
    }
}
