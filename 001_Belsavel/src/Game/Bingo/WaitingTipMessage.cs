/*
 * Protobuf message for one waiting tip: its weight, text key, image frames and animation time per
 * frame.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Bingo
{
	public class WaitingTipMessage : ProtobufMessage
	{
		public int weight;
		public string localizationKey;
		public TipStateMessage[] tipStates;
		public float animationDurationPerImage;
	}
}
