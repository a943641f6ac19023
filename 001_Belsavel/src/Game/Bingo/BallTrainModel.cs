/*
 * Holds a game's full ball queue in order and moves through it with two cursors: one for called
 * balls and one for balls revealed ahead of calling. CallNBalls and RevealNBalls take the next
 * balls from their cursor, advance it and raise BallsCalled or BallsRevealed. Calling the last
 * ball also raises RanOutOfBallsToCall. A map from number to queue position lets
 * HasBallBeenCalledOrRevealed check whether a number lies behind either cursor.
 */
namespace Belsavel.Game.Bingo
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    using Core;
    using LorreNo;

    [Serializable]
    public class BallTrainModel : IDisposable, IBallCaller
    {
        public event Action<Ball[]> BallsCalled = (Ball[] a) => {};
        public event Action<Ball[]> BallsRevealed = (Ball[] a) => {};
        public event Action RanOutOfBallsToCall = () => {};

        /// <summary>
        /// Number of balls called so far, which is also the queue position of the next ball to
        /// call.
        /// </summary>
        private int _calledBallIndex;
        /// <summary>
        /// Queue position just past the last revealed ball. Before each reveal it is pulled up to
        /// _calledBallIndex, so reveals never start behind calls.
        /// </summary>
        private int _revealedPowerupBallIndex;

        private Ball[] _ballList;
        private Dictionary<int, int> _numberToIndexMapping;

        public BallTrainModel(int[] ballQueueNumbers, string[] ballImageNames)
        {
            _numberToIndexMapping = new Dictionary<int, int>();
            _ballList = new Ball[ballQueueNumbers.Length];
            // Splits ball numbers evenly across images by value. With 75 balls and 5 images each
            // image covers 15 numbers: balls 1 to 15 use image 0, and ball 75 gives (75-1)/15 = 4.
            int numberBallsPerImage = ballQueueNumbers.Length / ballImageNames.Length;

            // Instantiate Ball objects for each ball, in queue order
            for (int i = 0; i < ballQueueNumbers.Length; i++)
            {
                int ballNumber = ballQueueNumbers[i];

                // Get the image name for this ball
                int indexForBallImage = (ballNumber - 1) / numberBallsPerImage;
                // A number whose image index falls out of range leaves a null slot and no map
                // entry. GetBalls stops at the first null, so calls and reveals never pass that
                // slot.
                if (!ballImageNames.ContainsIndex(indexForBallImage))
                {
                    continue;
                }

                // Set values for ball list
                _ballList[i] = new Ball(ballNumber, ballImageNames[indexForBallImage]);

                // Set mapping from ball number to ball list index
                _numberToIndexMapping[ballNumber] = i;
            }
        }

        public void Dispose()
        {
        }

        public IList<Ball> GetAllCalledBalls()
        {
            // Called balls are the first _calledBallIndex queue entries, in call order.
            return _ballList.Take(_calledBallIndex).ToList();
        }

        public IList<int> GetAllCalledBallNumbers()
        {
            return GetAllCalledBalls().Select(ball => ball.Number);
        }

        public IList<int> CallNBalls(int ballCount)
        {
            List<int> newlyCalledNumbers = new List<int>();
            List<Ball> calledBalls = GetBalls(_calledBallIndex, ballCount);
            // With nothing left to call, returns an empty list and raises no event.
            if(calledBalls.Count <= 0)
            {
                return newlyCalledNumbers;
            }

            for(int i=0; i<calledBalls.Count; i++)
            {
                Ball ball = calledBalls[i];
                _calledBallIndex++;
                newlyCalledNumbers.Add(ball.Number);
            }

            // Special case for calling all the balls
            if(HasCalledAllBalls())
            {
                RanOutOfBallsToCall();
            }

            // Call the delegate method any balls were returned
            BallsCalled(calledBalls.ToArray());

            return newlyCalledNumbers;
        }

        public IList<int> RevealNBalls(int ballCount)
        {
            List<int> newlyRevealedNumbers = new List<int>();

            // Update _revealedPowerupBallIndex to be _calledBallIndex if the _revealedPowerupBallIndex is behind
            _revealedPowerupBallIndex = Math.Max(_calledBallIndex, _revealedPowerupBallIndex);
            List<Ball> calledBalls = GetBalls(_revealedPowerupBallIndex, ballCount);

            if(calledBalls.Count <= 0)
            {
                return newlyRevealedNumbers;
            }

            for(int i=0; i<calledBalls.Count; i++)
            {
                Ball ball = calledBalls[i];
                _revealedPowerupBallIndex++;
                newlyRevealedNumbers.Add(ball.Number);
            }

            // Call the delegate method any balls were returned
            BallsRevealed(calledBalls.ToArray());

            return newlyRevealedNumbers;
        }

        public bool HasBallBeenCalledOrRevealed(int number)
        {
            if(!HasIndexForBallNumber(number))
            {
                return false;
            }
            else
            {
                // A queue position below a cursor lies behind it. A ball at position 5 counts as
                // called once 6 balls are called.
                bool isCalled = (GetIndexForBallNumber(number) < _calledBallIndex);
                bool isRevealed = (GetIndexForBallNumber(number) < _revealedPowerupBallIndex);

                return (isCalled || isRevealed);
            }
        }

        private List<Ball> GetBalls(int index, int count)
        {
            List<Ball> balls = new List<Ball>();
            // Stops at the first missing ball, either at the end of the queue or at a null slot,
            // so the result can hold fewer than count balls.
            for(int i=index; i<index+count; i++)
            {
                Ball ball = GetBallAtIndex(i);
                if(null == ball)
                {
                    break;
                }

                balls.Add(ball);
            }

            return balls;
        }

        private Ball GetBallAtIndex(int index)
        {
            if(!_ballList.ContainsIndex(index))
            {
                return null;
            }
            else
            {
                return _ballList[index];
            }
        }

        private bool HasCalledAllBalls()
        {
            return (_calledBallIndex >= _ballList.Length);
        }

        private int GetIndexForBallNumber(int number)
        {
            // Only reached after HasIndexForBallNumber has confirmed the key exists.
            return _numberToIndexMapping.GetValueOrDefault(number);
        }

        private bool HasIndexForBallNumber(int number)
        {
            return _numberToIndexMapping.ContainsKey(number);
        }
    }
}
