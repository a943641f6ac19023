/*
 * Lets the slots view have its reels configured for layout and for each spin, reward payouts
 * presented toward a target transform, and close taps handled.
 */
using System.Collections.Generic;
using UnityEngine;
namespace Belsavel.Game {
	public interface ISlotsViewDelegate {
		void ConfigureSlotReel(SlotsReelScroll[] reels, int maxColumnSymbolsVisible, int[] stubAmountPerReel);
		bool ConfigureSpin(SlotsReelScroll[] reels, int maxColumnSymbolsVisible, float[] delaySFXPerReelArrival);
		void PresentRewardPayoutDoobers(List<SlotPayoutSettings> payoutData, RectTransform rewardAnimationTarget);
		void HandleCloseTapped();
	}
}
