/*
 * Protobuf message defining one bingo game type: ball count and release pacing, ball images and
 * sounds, daub and power-up rules, win display, intro text and tutorial, energy bet bounds per
 * card, particle effect names and card size.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Bingo
{
	public class GameTypeMessage : ProtobufMessage
	{
		public int gameTypeId;
		public string name;
		public int ballCount;
		public int ballsPerRelease;
		public float secondsPerRelease;
		public int ballGroupCount;
		public string[] ballImageNames;
		public string ballSoundsPrefix;
		public bool invalidDaubEnabled;
		public bool instantPowerUpPurchaseEnabled;
		public int[] disabledPowerUps;
		public bool showWinPattern;
		public int winDaubCount;
		public GameTypeDisplayInfoMessage displayInfoMessage;
		public int gameIntroTutorialId;
		public int energyBetPerCardMin;
		public int energyBetPerCardMax;
		public int energyBetPerCardDefault;
		public string validDaubParticleName;
		public string invalidDaubParticleName;
		public string invalidDaubPreventedParticleName;
		public string undaubParticleName;
		public string extraValidDaubParticleName;
		public int cardWidth;
		public int cardHeight;
	}
}
