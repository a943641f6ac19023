/*
 * Protobuf message for one tip frame: an image and its localization key.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Bingo
{
	public class TipStateMessage : ProtobufMessage
	{
		public string imageName;
		public string tipImageLocalizationKey;
	}
}
