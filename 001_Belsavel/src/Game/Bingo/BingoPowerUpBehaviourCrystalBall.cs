/*
 * Power-up effect that has the context's ball caller reveal a number of balls equal to the
 * configured Amount.
 */
namespace Belsavel.Game.Bingo
{
    public class BingoPowerUpBehaviourCrystalBall : BingoPowerUpBehaviour
    {
        public BingoPowerUpBehaviourCrystalBall()
        {}
        
        public override void Apply(BingoPowerUpBehaviourContext context, int powerUpLevel)
        {
            context.BallCaller.RevealNBalls(Amount);
        }
    }
}
