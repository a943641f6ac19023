/*
 * Wraps a list of tournament reward entries in a protobuf message under values.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Tournament
{
	public class UserTournamentRewardListMessage : ProtobufMessage
	{
		public List<UserTournamentRewardMessage> values;
	}
}
