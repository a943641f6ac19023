/*
 * Plain protobuf message of two bool flags, both false until set.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	public class SoundSettingsMessage : ProtobufMessage
	{
		public bool isEffectsSoundEnabled;
		public bool isMusicSoundEnabled;
	}
}
