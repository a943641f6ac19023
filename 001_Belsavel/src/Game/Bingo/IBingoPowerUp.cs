/*
 * A power-up with an id and thumbnail that applies itself to a context at a level.
 */
namespace Belsavel.Game.Bingo {
	public interface IBingoPowerUp {
		int PowerUpId { get; }
        string Thumbnail { get; }
        void Apply(BingoPowerUpBehaviourContext context, int powerUpLevel);
    }
}
