/*
 * Converts waiting tip messages into read-only objects. Each tip copies its weight, localization
 * key and per-image animation time, and wraps every tip state message.
 */
using UnityEngine;

namespace Belsavel.Game.Bingo
{
	public class TipState
	{
		public TipState(TipStateMessage message)
		{
			// Null strings become empty strings, so consumers never see a null image name or key.
			ImageName = message.imageName ?? string.Empty;
			TipImageLocalizationKey = message.tipImageLocalizationKey ?? string.Empty;
		}

		public string ImageName { get; private set; }
		public string TipImageLocalizationKey { get; private set; }
	}

	public class WaitingTip
	{
		public WaitingTip (WaitingTipMessage message)
		{
			Weight = message.weight;
			LocalizationKey = message.localizationKey;
			AnimationDurationPerImage = message.animationDurationPerImage;
			// A null state array yields an empty TipStates array rather than null.
			var statesCount = message.tipStates == null ? 0 : message.tipStates.Length;
			TipStates = new TipState[statesCount];
			for( int i = 0; i < statesCount; ++i )
			{
				TipStates[i] = new TipState(message.tipStates[i]);
			}
		}
		
		public int Weight { get; private set; }
		public string LocalizationKey { get; private set; }
		public TipState[] TipStates { get; private set; }
		public float AnimationDurationPerImage { get; private set; }
	}
}
