/*
 * Provides a bingo power-up that wraps NullPowerUp.Instance and is shared lazily through Instance.
 */
using Belsavel.Core;
using Belsavel.Game.PowerUps;

namespace Belsavel.Game.Bingo
{
	public class NullBingoPowerUp : BingoPowerUp
	{
		private static NullBingoPowerUp _instance;

		public NullBingoPowerUp ()
			: base (NullPowerUp.Instance) {}

		/// <summary>
		/// The powerUpData argument is ignored, and the base always receives NullPowerUp.Instance.
		/// </summary>
		public NullBingoPowerUp (IPowerUp powerUpData)
			: base (NullPowerUp.Instance) {}


		public static NullBingoPowerUp Instance
		{
			get
			{
				if(_instance == null)
				{
					_instance = new NullBingoPowerUp ();
				}
				
				return _instance;
			}
		}
	}
}
