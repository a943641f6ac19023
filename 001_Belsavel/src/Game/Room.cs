/*
 * Wraps one RoomMessage as an IRoom, exposing most of its settings as pass-through properties. The
 * constructor builds the extra-balls and instant-boost currency costs and attaches their hooks;
 * the colour, the card cost schedule and the two Schedule objects are built on first access and
 * cached for the room's lifetime. Card costs and energy rewards have two modes: when the energy
 * bet per card is positive they are derived from the bet, otherwise from the card cost schedule or
 * the fixed per-card reward.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Game.Bingo;
using UnityEngine;

namespace Belsavel.Game
{
    public class Room : IRoom
    {
        /// <summary>
        /// Source message; the pass-through properties read it on every access, and only the cached
        /// fields below hold values derived from it.
        /// </summary>
        private RoomMessage m_message;
        private CardCost[] m_cardCosts;
        private ICurrencyCost m_buyMoreBallsCurrencyCost;
        private ICurrencyCost m_buyInstantBoostCurrencyCost;
        /// <summary>
        /// Nullable so the Color getter can tell an unconverted colour apart from a cached one.
        /// </summary>
        private Color32? m_color;
        private Schedule<int, int> m_energyBetPayoutMultipliersSchedule;
        private Schedule<int, float> m_powerUpCooldownSchedule;

        public Room(RoomMessage message)
        {
            m_message = message;
            m_buyMoreBallsCurrencyCost = GameCurrencyCost.CreateGameCurrencyCost(m_message.buyMoreBallsCurrencyCostGroup);
            m_buyInstantBoostCurrencyCost = GameCurrencyCost.CreateGameCurrencyCost(m_message.instantBoostStartingCurrencyCostGroup);
            // Hooks are attached only after both costs exist; each cost gets its own hook type.
            ApplyHooks();
        }

        /// <summary>
        /// Favor cost per card for auto daub, scaled by card count in GetAutoDaubCostForCardCount.
        /// </summary>
        private int AutoDaubFavorCostPerCard { get { return m_message.autoDaubCardFavorCost; } }

        private void ApplyHooks()
        {
            m_buyMoreBallsCurrencyCost.AddHookToCurrencyAmounts(new ExtraBallsCurrencyAmountHook());
            m_buyInstantBoostCurrencyCost.AddHookToCurrencyAmounts(new InstantPowerUpCurrencyAmountHook());
        }

        public Color32 Color
        {
            get
            {
                if (m_color.HasValue == false)
                {
                    m_color = ColorUtils.MakeFromPackedInt(m_message.color);
                }

                return m_color.Value;
            }
        }

        public string BoardTextureName
        {
            get { return m_message.boardTextureName; }
        }

        public int RoomId
        {
            get { return m_message.roomId; }
        }

        public int WorldId
        {
            get { return m_message.worldId; }
        }

        public int MinLevel
        {
            get { return m_message.minLevel; }
        }

        public int GameTypeId
        {
            get { return m_message.gameTypeId; }
        }

        public string VoicePrefix
        {
            get { return m_message.voicePrefix; }
        }

        public string Background
        {
            get { return m_message.backgroundImage; }
        }

        public string BackgroundMusic
        {
            get { return m_message.backgroundMusic; }
        }

        public int[] WinPatternIds
        {
            get { return m_message.winPatternIds; }
        }

        public string CharacterImageName
        {
            get { return m_message.characterImageName; }
        }

        public string LevelUpImage
        {
            get { return m_message.levelUpImage; }
        }

        public string LobbyPrefabName
        {
            get { return m_message.lobbyPrefabName; }
        }

        public string DisplayName
        {
            get { return m_message.displayName; }
        }

        public LobbyBackgroundType LobbyBackgroundType
        {
            // The raw integer from the message is cast straight to the enum, with no range check.
            get { return (LobbyBackgroundType) m_message.lobbyBackgroundType; }
        }

        public int DisplayOrder
        {
            get { return m_message.displayOrder; }
        }

        public bool IsUnlocked
        {
            // Read from the current user level on each access, so the room counts as unlocked as
            // soon as the level reaches MinLevel, without rebuilding the room.
            get { return UserInfo.Instance.Level >= this.MinLevel; }
        }

        public string GameCardImage
        {
            get { return m_message.gamecardImage; }
        }

        public string BingoButtonFrameImage
        {
            get { return m_message.bingoButtonFrameImage; }
        }

        public string CollectionCardImage
        {
            get
            {
                // Falls back to the game card image when the collection image is null or empty.
                if (!string.IsNullOrEmpty(m_message.collectionCardImage))
                {
                    return m_message.collectionCardImage;
                }

                return m_message.gamecardImage;
            }
        }

        public ICurrencyCost BuyMoreBallsCurrencyCost
        {
            get { return m_buyMoreBallsCurrencyCost; }
        }

        public int BuyMoreBallsFavorCostIncrement
        {
            get { return m_message.buyMoreBallsFavorCostIncrement; }
        }

        public ICurrencyCost BuyInstantBoostCurrencyCost
        {
            get { return m_buyInstantBoostCurrencyCost; }
        }

        public int BuyInstantBoostCostIncrement
        {
            get { return m_message.instantBoostFavorCostIncrement; }
        }

        public CardCost[] CardCostSchedule
        {
            get
            {
                // Built on first access; a null message array yields an empty schedule, so Length
                // is 0 and MaxCardSelections reports 0.
                if (m_cardCosts == null)
                {
                    int cardCostCount = m_message.cardCostMessages == null ? 0 : m_message.cardCostMessages.Length;
                    m_cardCosts = new CardCost[cardCostCount];

                    for (int i = 0; i < cardCostCount; ++i)
                    {
                        m_cardCosts[i] = new CardCost(m_message.cardCostMessages[i]);
                    }
                }

                return m_cardCosts;
            }
        }

        public ICurrencyCost GetCardCostForCardCount(int cardCount, int energyBetPerCard)
        {
            // Energy bet mode: the cost is cardCount times the bet in tickets, e.g. 4 cards at 10
            // per card costs 40 tickets, and the schedule is ignored.
            if (energyBetPerCard > 0)
            {
                return new GameCurrencyCost(AppConstants.Instance.TicketsCurrencyId, cardCount * energyBetPerCard);
            }

            // Otherwise the schedule entry whose CardCount matches exactly is itself returned as
            // the cost; a count with no entry gives NullCurrencyCost.Instance.
            for (int i = 0, n = CardCostSchedule.Length; i < n; i++)
            {
                CardCost costSchedule = CardCostSchedule[i];

                if (costSchedule.CardCount == cardCount)
                {
                    return costSchedule;
                }
            }

            return NullCurrencyCost.Instance;
        }

        public ICurrencyCost GetAutoDaubCostForCardCount(int cardCount)
        {
            int currencyId = Belsavel.Core.AppConstants.SharedConstants.Instance.FavorCurrencyId;
            // Example: 3 cards with an auto daub cost of 5 per card gives a cost of 15 favor.
            int amount = cardCount * AutoDaubFavorCostPerCard;
            GameCurrencyAmountGroupMessage message = new GameCurrencyAmountGroupMessage(currencyId, amount);
            return new GameCurrencyCost(message);
        }

        public bool IsMegaBingo(int numberOfCardsBingoed)
        {
            // The last key of the payout multiplier schedule serves as the mega bingo threshold,
            // so bingoing on at least that many cards qualifies.
            int threshold = EnergyBetPayoutMultipliersSchedule.Keys.GetLast();
            return numberOfCardsBingoed >= threshold;
        }

        public int GetEnergyRewardForCardCount(int cardCount, int energyBetPerCard)
        {
            // With a bet, the reward is the multiplier the schedule gives for cardCount times the
            // bet, e.g. multiplier 3 and bet 10 give 30; without a bet it is the fixed energy per
            // bingoed card times the count.
            if (energyBetPerCard > 0)
            {
                int multiplier = EnergyBetPayoutMultipliersSchedule.GetCurrentValue(cardCount);
                return multiplier * energyBetPerCard;
            }

            return RoomReward.energyPerBingoedCard * cardCount;
        }

        public int GetEnergyBetMultipliersThresholdAtIndex(int index)
        {
            // index runs in the order of the schedule's Keys and must be below
            // EnergyBetMultipliersThresholdsCount.
            return EnergyBetPayoutMultipliersSchedule.Keys[index];
        }

        public int GetEnergyBetPerCardStartingValue(long userTicketCount)
        {
            // With no card costs there is no card count to split tickets across, so 0 is returned
            // before GetLast is used.
            if (CardCostSchedule.IsEmpty())
            {
                return 0;
            }

            // The last schedule entry's card count is used as the divisor, spreading the ticket
            // balance evenly across that many cards.
            int maxCardCount = CardCostSchedule.GetLast().CardCount;
            int energyBetInTickets = Mathf.FloorToInt(userTicketCount/(float) maxCardCount);

            // Odd results are rounded down to even, e.g. 30 tickets over 4 cards gives floor(7.5)
            // = 7, then 6.
            if (energyBetInTickets % 2 != 0)
            {
                energyBetInTickets = energyBetInTickets - 1;
            }

            GameType gameType = this.GetGameType();
            // Below the game type's minimum the default is returned instead of the minimum; past
            // this check the clamp can only lower the value to the maximum, e.g. 62 with a maximum
            // of 50 gives 50.
            if (energyBetInTickets < gameType.EnergyBetPerCardMin)
            {
                return gameType.EnergyBetPerCardDefault;
            }

            return Mathf.Clamp(energyBetInTickets, gameType.EnergyBetPerCardMin, gameType.EnergyBetPerCardMax);
        }

        public int EnergyBetMultipliersThresholdsCount
        {
            get { return EnergyBetPayoutMultipliersSchedule.Count; }
        }

        private Schedule<int, int> EnergyBetPayoutMultipliersSchedule
        {
            get
            {
                if (m_energyBetPayoutMultipliersSchedule == null)
                {
                    // Missing multiplier data yields an empty schedule, so the getters above get a
                    // Schedule object instead of null.
                    Dictionary<int, int> dict = RoomReward.energyBetPayoutMultipliers != null && RoomReward.energyBetPayoutMultipliers.data != null ? RoomReward.energyBetPayoutMultipliers.data : new Dictionary<int, int>();

                    m_energyBetPayoutMultipliersSchedule = new Schedule<int, int>(dict);
                }

                return m_energyBetPayoutMultipliersSchedule;
            }
        }

        public int MaxCardSelections
        {
            // Equals the number of card cost entries.
            get { return CardCostSchedule.Length; }
        }

        public int WinPatternGroupCount
        {
            get { return m_message.groupedWinPatterns.Length; }
        }

        public int[] WinPatternForGroup(int groupIndex)
        {
            // groupIndex must lie between 0 and WinPatternGroupCount - 1, or the array indexer
            // throws.
            return m_message.groupedWinPatterns[groupIndex].patternIds;
        }

        private RoomRewardMessage RoomReward
        {
            get { return m_message.roomReward; }
        }

        public int ExperiencePerValidDaub
        {
            get { return RoomReward.experiencePerValidDaub; }
        }

        public int CashPerValidDaub
        {
            get { return RoomReward.cashPerValidDaub; }
        }

        public int RoomSpecificAddCashBonusAmount
        {
            get { return RoomReward.roomSpecificAddCashBonusAmount; }
        }

        public int CashPerBingoedWinPattern
        {
            get { return RoomReward.cashPerBingoedWinPattern; }
        }

        public int ExperiencePerGame
        {
            get { return RoomReward.experiencePerGame; }
        }

        public int CashPerGame
        {
            get { return RoomReward.cashPerGame; }
        }

        public Schedule<int, float> PowerUpCooldownSchedule
        {
            get
            {
                if (m_powerUpCooldownSchedule == null)
                {
                    // Same empty fallback as the payout multipliers, built once and then kept.
                    Dictionary<int, float> dict = m_message.powerUpCooldownSchedule != null && m_message.powerUpCooldownSchedule.data != null ? m_message.powerUpCooldownSchedule.data : new Dictionary<int, float>();

                    m_powerUpCooldownSchedule = new Schedule<int, float>(dict);
                }

                return m_powerUpCooldownSchedule;
            }
        }

        public string PackageName
        {
            get
            {
                // Null becomes empty so IsContentDownloaded treats the room as having no package
                // to fetch.
                if (m_message.packageName == null)
                {
                    return String.Empty;
                }

                return m_message.packageName;
            }
        }
    }
}
