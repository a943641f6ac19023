/*
 * Two power-up package lists, one for the store and one for in-game use.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.PowerUps
{
	public class PowerUpPackageListsMessage : ProtobufMessage
	{
		public PowerUpPackageMessage[] storePowerUpPackages;
		public PowerUpPackageMessage[] inGamePowerUpPackages;
	}
}
