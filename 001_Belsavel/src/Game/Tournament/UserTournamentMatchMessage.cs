/*
 * One tournament match: whether it was paid, and its score and cards-played lists, both starting
 * empty.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Tournament
{
	public class UserTournamentMatchMessage : ProtobufMessage
	{
		public bool isPaid;
		public List<int> scores = new List<int>();
		public List<int> cardsPlayed = new List<int>();
	}
}
