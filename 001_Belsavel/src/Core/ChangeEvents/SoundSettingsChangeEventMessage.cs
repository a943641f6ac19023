/*
 * Change event carrying a SoundSettingsMessage; ChangeEventMessage is created on construction and
 * reached through IChangeEvent by an explicit property.
 */
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class SoundSettingsChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}
		public Belsavel.Core.GameContext.SoundSettingsMessage soundSettings;

		public SoundSettingsChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public SoundSettingsChangeEventMessage(SoundSettingsMessage soundSettings) : this()
		{
			// Keeps the given reference, not a copy, so later changes to it show in this message.
			this.soundSettings = soundSettings;
		}
	}
}
