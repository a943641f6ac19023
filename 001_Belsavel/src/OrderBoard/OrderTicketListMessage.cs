/*
 * Carries a list of order tickets together with a minimum ticket count.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.OrderBoard
{
	public class OrderTicketListMessage : ProtobufMessage
	{
		public List<SingleOrderTicketMessage> tickets;
		public int minTickets;
	}
}
