/*
 * Carries the ball caller and card collection that power-up behaviours act on; both are set once
 * at construction and are read-only afterwards.
 */
namespace Belsavel.Game.Bingo
{
    public class BingoPowerUpBehaviourContext
    {
        public BingoPowerUpBehaviourContext(IBallCaller ballCaller, ICardCollectionData cardCollection)
        {
            this.BallCaller     = ballCaller;
            this.CardCollection = cardCollection;
        }
        
        public IBallCaller BallCaller { get; private set; }
        public ICardCollectionData CardCollection { get; private set; }
    }
}
