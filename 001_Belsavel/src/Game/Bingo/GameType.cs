using Belsavel.Core;

namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// Rules of one kind of bingo game (card size, ball release pace, daub rules, particles),
	/// read from its GameTypeMessage.
	/// </summary>
	public class GameType
	{
		/// <summary>
		/// Pathfinding game types are told apart by name, as the message has no flag for them.
		/// </summary>
		private const string kPathfindingGameTypeName = "Pathfinding";

		private GameTypeMessage _message;

		public GameType(GameTypeMessage message)
		{
			_message = message;
			DisplayInfo = message.displayInfoMessage != null ? (IGameTypeDisplayInfo)new GameTypeDisplayInfo(message.displayInfoMessage) : NullGameTypeDisplayInfo.Instance;
		}

		public int GameTypeId { get { return _message.gameTypeId; } }
		public string[] BallImageNames { get { return _message.ballImageNames; } }
		public string BallSoundsPrefix { get { return _message.ballSoundsPrefix; } }
		public int BallsPerRelease { get { return _message.ballsPerRelease; } }
		public float SecondsPerRelease { get { return _message.secondsPerRelease; } }

		/// <summary>
		/// A release of 2 balls every 5 seconds gives 2.5 seconds a ball.
		/// </summary>
		public float SecondsPerBall
		{
			get { return _message.ballsPerRelease > 0 ? _message.secondsPerRelease / _message.ballsPerRelease : _message.secondsPerRelease; }
		}

		public int CardWidth { get { return _message.cardWidth; } }
		public int CardHeight { get { return _message.cardHeight; } }
		public int EnergyBetPerCardMin { get { return _message.energyBetPerCardMin; } }
		public int EnergyBetPerCardMax { get { return _message.energyBetPerCardMax; } }
		public int EnergyBetPerCardDefault { get { return _message.energyBetPerCardDefault; } }

		/// <summary>
		/// Energy can be bet only where the data allows a bet above zero.
		/// </summary>
		public bool CanBetEnergy { get { return _message.energyBetPerCardMax > 0; } }

		public IGameTypeDisplayInfo DisplayInfo { get; private set; }
		public int GameTypeIntroTutorialId { get { return _message.gameIntroTutorialId; } }
		public bool InvalidDaubEnabled { get { return _message.invalidDaubEnabled; } }
		public bool IsPathfinding { get { return _message.name == kPathfindingGameTypeName; } }
		public bool ShowWinPattern { get { return _message.showWinPattern; } }

		/// <summary>
		/// A pathfinding card bingos when its path is complete, so it has no bingo button.
		/// </summary>
		public bool ShouldShowBingoButton { get { return !IsPathfinding; } }

		public int WinDaubCount { get { return _message.winDaubCount; } }
		public string ValidDaubParticleName { get { return _message.validDaubParticleName; } }
		public string ExtraValidDaubParticleName { get { return _message.extraValidDaubParticleName; } }
		public string InvalidDaubParticleName { get { return _message.invalidDaubParticleName; } }
		public string InvalidDaubPreventedParticleName { get { return _message.invalidDaubPreventedParticleName; } }
		public string UndaubParticleName { get { return _message.undaubParticleName; } }
		public bool InstantPowerUpPurchaseEnabled { get { return _message.instantPowerUpPurchaseEnabled; } }
		public int[] DisabledPowerUps { get { return _message.disabledPowerUps ?? new int[0]; } }
	}
}
