/*
 * Supplies an IRoom whose members return fixed neutral values: zeros, false, empty strings and
 * arrays, LobbyBackgroundType.None, a default Color32, new empty schedules and
 * NullCurrencyCost.Instance. Callers can reach one shared copy through Instance, which is created
 * on first read. Most members call S8Debug.LogMethod before returning, so reads of this
 * placeholder room show up in debug logs. The buy-more-balls cost is the one value not fixed here:
 * it is looked up from the app constants and the item catalogue on every read.
 */
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Game.Items;
using Belsavel.Items;
using UnityEngine;

namespace Belsavel.Game
{
	public class NullRoom : IRoom
	{
		/// <summary>
		/// Backing field for Instance; stays null until Instance is first read.
		/// </summary>
		static private NullRoom _instance = null;
		public NullRoom()
		{
		}
		
		/// <summary>
		/// Creates the shared NullRoom on the first get and returns that same object afterwards.
		/// The constructor is public, so code that calls new gets a separate object, not this one.
		/// </summary>
		static public NullRoom Instance
		{
			get
			{
				if(_instance == null)
				{
					_instance = new NullRoom();
				}
				
				return _instance;
			}
		}
		
		
		public int RoomId
		{			
			get
			{
				S8Debug.LogMethod();
				
				return 0;
			}
		}
		
		public int WorldId
		{
			get
			{
				S8Debug.LogMethod();
				
				return 0;
			}
		}
		
		public int MinLevel
		{
			get
			{
				S8Debug.LogMethod();
				
				return 0;
			}
		}
		
		public int GameTypeId
		{
			get
			{
				S8Debug.LogMethod();
				
				return 0;
			}
		}
		
		public string VoicePrefix
		{
			get 
			{
				S8Debug.LogMethod();
				
				// Unlike the other text members, the voice prefix is not empty, so code that
				// builds voice asset names from it still gets a non-empty prefix.
				return "female";
			}	
		}
		
		public string Background
		{
			get
			{
				S8Debug.LogMethod();
				
				return string.Empty;
			}
		}
		
		public string BackgroundMusic
		{
			get
			{
				S8Debug.LogMethod();
				
				return string.Empty;
			}
		}
		
		public int[] WinPatternIds
		{
			get
			{
				S8Debug.LogMethod();
				
				// A new empty array is built on each read, so callers can iterate without a null
				// check, and changes to one result do not carry into the next.
				return new int[]{};
			}
		}
		
		public string CharacterImageName
		{
			get
			{
				S8Debug.LogMethod();
				
				return string.Empty;
			}
		}
		
		public string LobbyPrefabName
		{
			get
			{
				S8Debug.LogMethod();
				
				return string.Empty;
			}
		}
		
		public string LevelUpImage
		{
			get
			{
				S8Debug.LogMethod();
				
				return string.Empty;
			}
		}
		
		public string DisplayName
		{
			get
			{
				S8Debug.LogMethod();
				
				return string.Empty;
			}
		}
		
		public LobbyBackgroundType LobbyBackgroundType
		{
			get
			{
				S8Debug.LogMethod();
				
				return LobbyBackgroundType.None;
			}
		}

		public int DisplayOrder
		{
			get
			{
				S8Debug.LogMethod();
				
				return 0;
			}
		}
		
		public bool IsUnlocked
		{
			get
			{
				S8Debug.LogMethod();
				
				return false;
			}
		}
		
		public string GameCardImage
		{
			get 
			{
				S8Debug.LogMethod();
				
				return string.Empty;		
			}
		}
		
		public string BingoButtonFrameImage
		{			
			get 
			{
				S8Debug.LogMethod();
				
				return string.Empty;		
			}
		}
		
		public string CollectionCardImage
		{			
			get
			{
				S8Debug.LogMethod();
				
				return string.Empty;
			}
		}
		
		public Color32 Color
		{
			get
			{
				S8Debug.LogMethod();
				
				// new Color32() has all four channels at zero, which is fully transparent black.
				return new Color32();
			}
		}

		public string BoardTextureName
		{
			get
			{
				S8Debug.LogMethod();
				
				return string.Empty;
			}
		}
		
		public ICurrencyCost BuyMoreBallsCurrencyCost
		{
			get
			{
				S8Debug.LogMethod();

				// Delegates to the static lookup below, which can also be called without a room
				// instance.
				return GetBuyMoreBallsCurrencyCost();
			}
		}
		
		/// <summary>
		/// Reads ExtraBallsUpsellItemId from the AppConstants context model, loads that item as
		/// IAppItem through ItemFactory and returns its CurrencyCost. When no item is loaded for
		/// that id, the result falls back to NullCurrencyCost.Instance rather than null. Nothing is
		/// cached, so the lookup runs again on every call.
		/// </summary>
		static public ICurrencyCost GetBuyMoreBallsCurrencyCost()
		{
            S8Debug.LogMethod();

			IAppItem item = ItemFactory.LoadById<IAppItem>(GameContextModel<AppConstantsMessage, AppConstants>.Instance.ExtraBallsUpsellItemId);
			
			if(item == null)
			{
				return NullCurrencyCost.Instance;
			}
			
			return item.CurrencyCost;
		}
		
		public int BuyMoreBallsFavorCostIncrement
		{
			get
			{
				S8Debug.LogMethod();

				return 0;
			}
		}
		
		public ICurrencyCost BuyInstantBoostCurrencyCost
		{
			get
			{
				S8Debug.LogMethod();
				
				return NullCurrencyCost.Instance;
			}
		}
		
		public int BuyInstantBoostCostIncrement
		{
			get
			{
				S8Debug.LogMethod();

				return 0;
			}
		}
		
		/// <summary>
		/// This member and the two cost methods after it return without logging.
		/// </summary>
		public CardCost[] CardCostSchedule
		{
			get
			{
				return new CardCost[]{};
			}
		}
		
		/// <summary>
		/// Both arguments are ignored, so every card count costs NullCurrencyCost.Instance.
		/// </summary>
		public ICurrencyCost GetCardCostForCardCount(int cardCount, int energyBetPerCard)
		{
			return NullCurrencyCost.Instance;
		}
		
		public ICurrencyCost GetAutoDaubCostForCardCount(int cardCount)
		{
			return NullCurrencyCost.Instance;
		}

		public int GetEnergyRewardForCardCount(int cardCount, int energyBetPerCard)
		{
			S8Debug.LogMethod();
			
			return 0;
		}
		
		public bool IsMegaBingo(int numberOfCardsBingoed)
		{
			S8Debug.LogMethod();

			return false;
		}

		public int GetEnergyBetMultipliersThresholdAtIndex(int index)
		{
			S8Debug.LogMethod();

			return 0;
		}
		
		public int GetEnergyBetPerCardStartingValue(long userTicketCount)
		{
			S8Debug.LogMethod();

			return 0;
		}		
		
		public int EnergyBetMultipliersThresholdsCount
		{
			get
			{
				S8Debug.LogMethod();

				return 0;
			}
		}

		public int MaxCardSelections
		{
			get
			{
				S8Debug.LogMethod();

				return 0;
			}
		}

		public int WinPatternGroupCount
		{
			get	
			{
				S8Debug.LogMethod();

				return 0;
			}
		}
		
		public int[] WinPatternForGroup(int groupIndex)
		{
			S8Debug.LogMethod();
			
			return new int[]{};
		}
		
		public int ExperiencePerValidDaub
		{
			get
			{
				S8Debug.LogMethod();
				
				return 0;
			}
		}
		
		public int CashPerValidDaub
		{
			get
			{
				S8Debug.LogMethod();
				
				return 0;
			}
		}
		
		public int RoomSpecificAddCashBonusAmount
		{
			get
			{
				S8Debug.LogMethod();
				
				return 0;
			}
		}		

		public int CashPerBingoedWinPattern
		{
			get
			{
				S8Debug.LogMethod();

				return 0;
			}
		}

		public int ExperiencePerGame
		{
			get
			{
				S8Debug.LogMethod();

				return 0;
			}
		}

		public int CashPerGame
		{
			get
			{
				S8Debug.LogMethod();

				return 0;
			}
		}

		public Schedule<int, int> EnergyBetPayoutMultipliersSchedule
		{
			get
			{
				S8Debug.LogMethod();

				// A new empty schedule is made on each read.
				return new Schedule<int, int>();
			}
		}
		
		public Schedule<int, float> PowerUpCooldownSchedule
		{
			get
			{
				S8Debug.LogMethod();
				
				return new Schedule<int, float>();
			}
		}

		public string PackageName
		{
			get
			{
				S8Debug.LogMethod();

				return string.Empty;
			}
		}

	}
}
