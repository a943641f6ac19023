using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Rewards;
using UnityEngine;

namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// The player's cards in one game: one BingoCardController a dealt card, their paging and
	/// their view, and the totals the game result is made of. It tells the ball train, the rivals
	/// and the sounds when a card bingos, and the game when every card has.
	/// </summary>
	public class CardCollection : ICardCollectionData, IPlayerBingoedDataSource, IPlayerBingoedDelegate, IDisposable
	{
		/// <summary>
		/// Let a game mode count bingoed cards and bingos its own way (pathfinding counts
		/// completed paths).
		/// </summary>
		public static HookList<ICardCollectionData, int> BingoedCardCountHooks = new HookList<ICardCollectionData, int>();
		public static HookList<ICardCollectionData, int> BingoCountHooks = new HookList<ICardCollectionData, int>();

		private List<BingoCardController> _cards = new List<BingoCardController>();
		private CardCollectionPagingModel _pagingModel;
		private CardCollectionViewController _viewController;

		public event BingoCardControllerTileEvent TileCorrectlyDaubed = delegate { };
		public event Action ActivePageUpdated = delegate { };
		public event Action<int> PlayerBingoedCard = delegate { };
		public event Action PlayerBingoedAllCards = delegate { };

		public CardCollection(GameCard[] cards, IBingoCardControllerDataSource dataSource, int[] winPatternIds, GameType gameType, Transform parentTransform)
		{
			DaubedBonusTileMap = new CountMap<int>();

			for (int i = 0; i < cards.Length; i++)
			{
				BingoCardController card = new BingoCardController(i, cards[i].Numbers, cards[i].SpecialTiles, winPatternIds, gameType, dataSource);
				card.CardBingoed += HandleCardBingoed;
				card.TileCorrectlyDaubed += HandleTileCorrectlyDaubed;
				_cards.Add(card);
			}

			_pagingModel = new CardCollectionPagingModel(cards.Length, GameContextModel<AppUserInfoMessage, AppUserInfo>.Instance.CardsShownPerPage);
			_pagingModel.ActivePageIdChanged += HandleActivePageIdChanged;

			_viewController = new CardCollectionViewController(parentTransform, cards.Length);
			CardCollectionConfig config = new CardCollectionConfig();
			config.cardCollectionData = this;
			config.pagingModel = _pagingModel;
			_viewController.Configure(config);
		}

		public int CardCount { get { return _cards.Count; } }

		/// <summary>
		/// Correctly daubed tiles that carried a special tile, counted by special tile id.
		/// </summary>
		public CountMap<int> DaubedBonusTileMap { get; private set; }

		/// <summary>
		/// Auto-daub goes on the last count cards, so the first cards stay the player's own;
		/// a count of 0 or less starts none.
		/// </summary>
		public void StartAutoDaubingLastNCards(AutoDaubControllerFactory factory, int count)
		{
			for (int i = Math.Max(0, _cards.Count - count); i < _cards.Count; i++)
			{
				_cards[i].StartAutoDaub(factory);
			}
		}

		public void StartGame()
		{
			// The first page binds the shown card views to their cards (views made on hidden cards
			// wake too late for their show), once the game's ball caller is up and before the cards
			// start, so their overlays see GameStarted.
			_viewController.StartGame();
			_pagingModel.SetActivePage(0);
			for (int i = 0; i < _cards.Count; i++)
			{
				_cards[i].StartGame();
			}
		}

		public IHUDSubviewPresenter MakeWheelViewController()
		{
			return new WheelViewController(this, _pagingModel);
		}

		public int NumberOfCorrectlyDaubedTiles()
		{
			int count = 0;
			for (int i = 0; i < _cards.Count; i++)
			{
				count += _cards[i].NumberOfCorrectlyDaubedTiles();
			}
			return count;
		}

		public int GetBingoedCardCount()
		{
			return BingoedCardCountHooks.Apply(this, CountBingoedCards());
		}

		public int GetBingoCount()
		{
			int count = 0;
			for (int i = 0; i < _cards.Count; i++)
			{
				count += _cards[i].CountBingos();
			}
			return BingoCountHooks.Apply(this, count);
		}

		public List<int> GetBingosPerCard()
		{
			List<int> bingos = new List<int>();
			for (int i = 0; i < _cards.Count; i++)
			{
				bingos.Add(_cards[i].CountBingos());
			}
			return bingos;
		}

		/// <summary>
		/// How many bingoed cards won with each win pattern id.
		/// </summary>
		public CountMap<int> GetWinPatternList()
		{
			CountMap<int> winPatterns = new CountMap<int>();
			for (int i = 0; i < _cards.Count; i++)
			{
				foreach (int winPatternId in _cards[i].GetWinningPatterns())
				{
					winPatterns.Increment(winPatternId);
				}
			}
			return winPatterns;
		}

		public List<IReward> GetCardCollectionRewards()
		{
			List<IReward> rewards = new List<IReward>();
			for (int i = 0; i < _cards.Count; i++)
			{
				rewards.AddRange(_cards[i].GetCardRewards());
			}
			return rewards;
		}

		public int[] GetCardIndices()
		{
			int[] indices = new int[_cards.Count];
			for (int i = 0; i < indices.Length; i++)
			{
				indices[i] = i;
			}
			return indices;
		}

		public bool IsCardIndexInActivePage(int cardIndex)
		{
			return _pagingModel.IsCardIndexInActivePage(cardIndex);
		}

		/// <summary>
		/// An index outside the cards gives the null card.
		/// </summary>
		public IBingoCardController GetCardForIndex(int index)
		{
			if (index < 0 || index >= _cards.Count)
			{
				return NullBingoCardController.Instance;
			}
			return _cards[index];
		}

		public void Dispose()
		{
			_pagingModel.ActivePageIdChanged -= HandleActivePageIdChanged;
			_viewController.Dispose();
			for (int i = 0; i < _cards.Count; i++)
			{
				_cards[i].CardBingoed -= HandleCardBingoed;
				_cards[i].TileCorrectlyDaubed -= HandleTileCorrectlyDaubed;
				_cards[i].Dispose();
			}
			_cards.Clear();
		}

		private int CountBingoedCards()
		{
			int count = 0;
			for (int i = 0; i < _cards.Count; i++)
			{
				if (_cards[i].IsBingoed)
				{
					count++;
				}
			}
			return count;
		}

		private void HandleCardBingoed(int cardIndex)
		{
			PlayerBingoedCard(cardIndex);
			if (CountBingoedCards() == _cards.Count)
			{
				PlayerBingoedAllCards();
			}
		}

		private void HandleTileCorrectlyDaubed(IBingoCardController card, IBingoTileData tile)
		{
			if (tile.SpecialTiles != null)
			{
				for (int i = 0; i < tile.SpecialTiles.Count; i++)
				{
					DaubedBonusTileMap.Increment(tile.SpecialTiles[i].SpecialTileId);
				}
			}
			TileCorrectlyDaubed(card, tile);
		}

		private void HandleActivePageIdChanged()
		{
			ActivePageUpdated();
		}
	}
}
