/*
 * Everything one room is defined by: ids, a level gate and display order; names of its art, music
 * and prefabs; its win patterns; card costs and rewards; the costs of auto-daub, extra balls and
 * instant boost; and a power-up cooldown schedule.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game
{
	public class RoomMessage : ProtobufMessage
	{
		public int roomId;
		public int worldId;
		public int minLevel;
		public int gameTypeId;
		public string displayName;
		public int displayOrder;
		public int color;
		public string boardTextureName;
		public string backgroundImage;
		public string backgroundMusic;
		public string voicePrefix;
		public string characterImageName;
		public string levelUpImage;
		public string lobbyPrefabName;
		public int lobbyBackgroundType;
		public string gamecardImage;
		public string bingoButtonFrameImage;
		public string collectionCardImage;
		public string packageName;
		/// <summary>
		/// Win patterns come both as a flat id list and as groups of ids.
		/// </summary>
		public int[] winPatternIds;
		public GroupedWinPatternsMessage[] groupedWinPatterns;
		public CardCostMessage[] cardCostMessages;
		public RoomRewardMessage roomReward;
		public int autoDaubCardFavorCost;
		/// <summary>
		/// Buying more balls and instant boost each pair a base currency cost group with a separate
		/// integer favor cost increment.
		/// </summary>
		public GameCurrencyAmountGroupMessage buyMoreBallsCurrencyCostGroup;
		public int buyMoreBallsFavorCostIncrement;
		public GameCurrencyAmountGroupMessage instantBoostStartingCurrencyCostGroup;
		public int instantBoostFavorCostIncrement;
		public IntToFloatDictionaryMessage powerUpCooldownSchedule;
	}
}
