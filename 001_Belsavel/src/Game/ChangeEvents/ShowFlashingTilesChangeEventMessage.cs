/*
 * Change event carrying the player's flashing-tiles setting. The value constructor chains to the
 * parameterless one, so the base change-event record exists before the flag is set.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.ChangeEvents
{
	public class ShowFlashingTilesChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;
		public bool showFlashingTiles;

		public ShowFlashingTilesChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public ShowFlashingTilesChangeEventMessage(bool showFlashingTiles)
			: this()
		{
			this.showFlashingTiles = showFlashingTiles;
		}

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}
	}
}
