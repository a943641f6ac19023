/*
 * API request carrying a tournament user name string. Its public RequestMessage field backs
 * IAPIRequest.
 */
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.API
{
	public class SetTournamentUserNameMessage : ProtobufMessage, IAPIRequest
	{
		public RequestMessage RequestMessage;

		RequestMessage IAPIRequest.RequestMessage
		{
			get { return RequestMessage; }
			set { RequestMessage = value; }
		}
		public string userName;

		public SetTournamentUserNameMessage()
		{
		}

		/// <summary>
		/// The name is stored as given, with no trimming or null check.
		/// </summary>
		public SetTournamentUserNameMessage(string userName)
		{
			this.userName = userName;
		}
	}
}
