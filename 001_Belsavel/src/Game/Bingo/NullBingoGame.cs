/*
 * Supplies an inert bingo game for when no real game exists. Status flags report inactive, and
 * action methods do nothing. Most accessors return fresh empty objects, but two return null. One
 * instance is created lazily and shared through Instance.
 */
using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Game;

namespace Belsavel.Game.Bingo
{
	public class NullBingoGame : IDisposable, IBingoGame
	{
		private static NullBingoGame _instance;

		/// <summary>
		/// Each backing delegate starts as a no-op lambda, so it is never null. Subscribers cannot
		/// remove that lambda because they hold no reference to it.
		/// </summary>
		private BingoGameCallback _noBingosLeft = new BingoGameCallback (a => {;});
		private BingoGameCallback _bingoedAllCards = new BingoGameCallback (a => {;});
		private BingoGameCallback _ranOutOfBallsToCall = new BingoGameCallback (a => {;});
		
		/// <summary>
		/// The custom add and remove only update the private fields; nothing in this class raises
		/// these events.
		/// </summary>
		public event BingoGameCallback NoBingosLeft {
			add {
				_noBingosLeft += value;
			}
			remove {
				_noBingosLeft -= value;
			}
		}
		
		public event BingoGameCallback BingoedAllCards {
			add {
				_bingoedAllCards += value;
			}
			remove {
				_bingoedAllCards -= value;
			}
		}
		
		public event BingoGameCallback RanOutOfBallsToCall {
			add {
				_ranOutOfBallsToCall += value;
			}
			remove {
				_ranOutOfBallsToCall -= value;
			}
		}
		
		/// <summary>
		/// Created on first access, then the same object is returned on every later read.
		/// </summary>
		public static NullBingoGame Instance {
			get {
				if(_instance == null)
				{
					_instance = new NullBingoGame();
				}
				return _instance;
			}
		}
		
		/// <summary>
		/// Each read logs the call and builds a new CriteriaNotifier, so two reads never return the
		/// same object.
		/// </summary>
		public CriteriaNotifier AdvanceToGameEndInterceptor {
			get {
				S8Debug.LogMethod();
				return new CriteriaNotifier();
			}
		}

		public ISimulatedPlayers SimulatedPlayers {
			get {
				return new NullSimulatedPlayers();
			}
		}

		public ICardCollectionData CardCollection {
			get {
				return new NullCardCollection();
			}
		}
		
		/// <summary>
		/// Unlike the other object accessors, this one and BallCaller return null, so callers must
		/// check before use.
		/// </summary>
		public IPlayerBingoedDataSource PlayerBingoedDataSource {
			get {
				return null;
			}
		}
		
		public IBallCaller BallCaller {
			get {
				return null;
			}
		}
		
		public IRoom Room {
			get {
				return NullRoom.Instance;
			}
		}
		
		public BingoGameResult Result {
			get {
				return new BingoGameResult();
			}
		}
		
		public bool IsActive {
			get {
				return false;
			}
		}
		
		public bool GameStopped {
			get {
				return false;
			}
		}
		
		/// <summary>
		/// These two are the only writable state; the values are stored, but nothing in this class
		/// reads them.
		/// </summary>
		public bool GameWillStop {
			get;
			set;
		}
		
		public int EnergyBetPerCard {
			get;
			set;
		}

		/// <summary>
		/// Every operation has an empty body, so calls in any order have no effect.
		/// </summary>
		public void Setup (IRoom room, PowerUpController powerUpController, GameData gameData, int numberOfCardsToAutoDaub, int energyBetPerCard, Transform parentTransform, BallTrainModel model, IBallCallerController controller) {}
		public void StartGame () {}
		public void BoughtExtraBalls (int numberOfExtraBalls) {}
		public void ContinueGameWithExtraBalls () {}
		public void StopGame () {}
		public void Dispose () {}
	}
}
