using UnityEngine;

using System;
using System.Collections;
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.GameContext;
using Belsavel.Core.ChangeEvents;

using Belsavel.Currency;


namespace Belsavel.Game.MysteryBox
{
	/// <summary>
	/// Result of one mystery box play. A failed result holds the null payout and an empty pool.
	/// </summary>
	public struct PlayMysteryBoxResult
	{
		public readonly bool success;
		
		public readonly IMysteryBoxPayout selectedPayout;
		public readonly IList<IMysteryBoxPayout> payoutPool;
		
		public PlayMysteryBoxResult(IMysteryBoxPayout selectedPayout, IList<IMysteryBoxPayout> payoutPool, bool success)
		{
			this.success = success;
			
			this.selectedPayout = selectedPayout;
			this.payoutPool = payoutPool;
		}
		
		public static PlayMysteryBoxResult MakeInvalidResult()
		{
			return new PlayMysteryBoxResult(NullMysteryBoxPayout.Instance, new List<IMysteryBoxPayout>(), false);
		}
	}

	
	/// <summary>
	/// Play test for mystery boxes. It passes on the first API success and fails on any request or
	/// sync error.
	/// </summary>
	public class PlayMysteryBoxIntegrationTests : MonoBehaviour
	{
		[SerializeField]
		public MysteryBoxType mysteryBoxType;
		[SerializeField]
		public int playMysteryBoxTimes = 1;
		
		/// <summary>
		/// Unhooks the static API events so that a destroyed test object gets no more callbacks.
		/// </summary>
		void OnDestroy()
		{
			StormAPI.OnSyncError -= HandleOnSyncError;
			StormAPI.OnAPIRequestSuccess -= HandleAPIRequestSuccess;
			StormAPI.OnAPIRequestError -= HandleAPIRequestError;
		}
		
		public void StartTest()
		{
			// == Action: ==
			// 1. Get a MysteryBox by the mystery box type
			// 2. Make sure the user level exceed the required min level to receive it
			// 3. Set user has cost currency as the cost to play  
			// 4. Play the MysteryBox

			// == Expect: ==
			// 1. Good response from server and no parser errors
			// 2. The response has a valid selected payout 
			// 3. The response has non empty payout pool are available

			StormAPI.OnSyncError += HandleOnSyncError;
			StormAPI.OnAPIRequestSuccess += HandleAPIRequestSuccess;
			StormAPI.OnAPIRequestError += HandleAPIRequestError;
			
			var mysteryBox = MysteryBoxManagerFactory.GetManager(mysteryBoxType);
			//1. Set user level to the required min level
			GameContextModel<IUserInfoMessage, UserInfo>.Instance.Level = mysteryBox.MinLevel;
			var debugSetUserLevelChangeEvent = new DebugSetUserLevelChangeEventMessage(mysteryBox.MinLevel);
			debugSetUserLevelChangeEvent.QueueEvent();
			
			for(int i=0; i<playMysteryBoxTimes; i++)
			{
				//2. Play mysterybox multiple times using the same test user
				TestMysteryBox(mysteryBoxType);
			}
			
			//3. Flush all ChangeEvent
			ChangeEventController.Instance.FlushChangeEvents(true);
		}
		
		private void TestMysteryBox(MysteryBoxType mysteryBoxType)
		{   
			var mysteryBox = MysteryBoxManagerFactory.GetManager(mysteryBoxType);
			//3. Set user has cost currency as the cost to play
			var debugGainCurrencyChangeEvent = new DebugCurrencyChangeEventMessage();
			debugGainCurrencyChangeEvent.currencyAmount = new GameCurrencyAmountGroupMessage();
			debugGainCurrencyChangeEvent.currencyAmount.InitializeFromICurrencyCost(mysteryBox.PlayCost);
			// isCost false makes this event a gain, not a spend.
			debugGainCurrencyChangeEvent.isCost = false;
			debugGainCurrencyChangeEvent.QueueEvent();
			
			var reward = GameCurrencyReward.CreateGameCurrencyReward(debugGainCurrencyChangeEvent.currencyAmount);
			var currencyManager = CurrencyManagerFactory.GetCurrencyManager();
			
			// Applies the same amount locally so that PlayMysteryBox can pay its cost before the
			// queued event is flushed.
			currencyManager.GainCurrency(reward);
			
			//4. Play that mysterybox
			var result = mysteryBox.PlayMysteryBox();
			//5. Verify the result is valid
			IntegrationTest.Assert(result.success);
			IntegrationTest.Assert(result.selectedPayout.GetType() != typeof(NullMysteryBoxPayout));
			IntegrationTest.Assert(result.payoutPool.Count > 0);
		}
		
		private void HandleAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
		{
			IntegrationTest.Pass(gameObject);
		}
		
		private void HandleAPIRequestError(IAPIRequest request, ResponseMessage response)
		{
			IntegrationTest.Fail(gameObject);
		}
		
		private void HandleOnSyncError(IAPIRequest request, ResponseMessage response)
		{
			IntegrationTest.Fail(gameObject);
		}
		
	}
}
