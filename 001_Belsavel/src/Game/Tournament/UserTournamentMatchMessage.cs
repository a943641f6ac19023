using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Tournament
{
	public class UserTournamentMatchMessage : ProtobufMessage
	{
		public bool isPaid;
		public List<int> scores;
		public List<int> cardsPlayed;
	}
}
