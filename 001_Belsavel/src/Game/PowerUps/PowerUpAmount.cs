namespace Belsavel.Game.PowerUps
{
	/// <summary>
	/// A power-up and how many of it the user has.
	/// </summary>
	public class PowerUpAmount
	{
		public IPowerUp powerUp;
		public int amount;

		public PowerUpAmount(IPowerUp powerUp, int amount)
		{
			this.powerUp = powerUp;
			this.amount = amount;
		}
	}
}
