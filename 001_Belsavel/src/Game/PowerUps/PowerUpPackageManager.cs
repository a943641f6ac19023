using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.PowerUps
{
	/// <summary>
	/// The power-up packages on sale ("PowerUpPackagesLists"): the store's packages, and the
	/// package a bingo game offers when the player runs out. Invalid package messages are left
	/// out. Each package rolls its power-ups with a RandomPowerUpGenerator.
	/// </summary>
	public class PowerUpPackageManager : GameContextModel<PowerUpPackageListsMessage, PowerUpPackageManager>
	{
		private List<IPowerUpPackage> _storePowerUpPackages = new List<IPowerUpPackage>();
		private List<IPowerUpPackage> _inGamePowerUpPackages = new List<IPowerUpPackage>();

		public List<IPowerUpPackage> StorePowerUpPackages
		{
			get { return _storePowerUpPackages; }
		}

		/// <summary>
		/// The first in-game package, or the null package when there is none.
		/// </summary>
		public IPowerUpPackage GetInGamePowerUpPackageForGame()
		{
			if (_inGamePowerUpPackages.Count == 0)
			{
				return NullPowerUpPackage.Instance;
			}
			return _inGamePowerUpPackages[0];
		}

		protected override void HandleDataUpdated(PowerUpPackageListsMessage data)
		{
			_storePowerUpPackages = MakePackages(data == null ? null : data.storePowerUpPackages);
			_inGamePowerUpPackages = MakePackages(data == null ? null : data.inGamePowerUpPackages);
		}

		private static List<IPowerUpPackage> MakePackages(PowerUpPackageMessage[] messages)
		{
			List<IPowerUpPackage> packages = new List<IPowerUpPackage>();
			if (messages == null)
			{
				return packages;
			}
			for (int i = 0; i < messages.Length; i++)
			{
				if (PowerUpPackage.IsValidPowerUpPackage(messages[i]))
				{
					packages.Add(new PowerUpPackage(messages[i], new RandomPowerUpGenerator()));
				}
			}
			return packages;
		}
	}
}
