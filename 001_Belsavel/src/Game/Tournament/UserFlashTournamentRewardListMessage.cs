/*
 * Wraps a list of flash tournament reward entries in a protobuf message under values.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Tournament
{
	public class UserFlashTournamentRewardListMessage : ProtobufMessage
	{
		public List<UserFlashTournamentRewardMessage> values;
	}
}
