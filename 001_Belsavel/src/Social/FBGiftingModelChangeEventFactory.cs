using System.Collections.Generic;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Social.ChangeEvents;

namespace Belsavel.Social
{
	/// <summary>
	/// The plain change events for sending requests and gifts to friends and for accepting or
	/// ignoring received requests; a game's own factory builds its gift collection on top.
	/// </summary>
	public class FBGiftingModelChangeEventFactory
	{
		public IChangeEvent MakeSendRequestChangeEventMessage(List<FacebookFriendPlayingGameMessage> friends, int requestItemId)
		{
			var message = new SendRequestChangeEventMessage();
			message.fbuids = FbuidsOf(friends);
			message.itemId = requestItemId;
			return message;
		}

		public IChangeEvent MakeSendGiftChangeEventMessage(List<FacebookFriendPlayingGameMessage> friends, int giftItemId)
		{
			var message = new SendGiftChangeEventMessage();
			message.fbuids = FbuidsOf(friends);
			message.itemId = giftItemId;
			return message;
		}

		/// <summary>
		/// Request ids and the ids of the friends who asked, paired by position.
		/// </summary>
		public IChangeEvent MakeAcceptRequestChangeEventMessage(List<ReceivedRequestMessage> receivedRequests)
		{
			var message = new AcceptRequestChangeEventMessage();
			message.requestIds = new List<string>();
			message.profileIds = new List<string>();
			for (int i = 0; i < receivedRequests.Count; i++)
			{
				message.requestIds.Add(receivedRequests[i].requestId);
				message.profileIds.Add(receivedRequests[i].senderProfileId);
			}
			return message;
		}

		public IChangeEvent MakeIgnoreRequestChangeEventMessage(List<ReceivedRequestMessage> receivedRequests)
		{
			var message = new IgnoreRequestChangeEventMessage();
			message.requestIds = new List<string>();
			for (int i = 0; i < receivedRequests.Count; i++)
			{
				message.requestIds.Add(receivedRequests[i].requestId);
			}
			return message;
		}

		static List<string> FbuidsOf(List<FacebookFriendPlayingGameMessage> friends)
		{
			var fbuids = new List<string>();
			for (int i = 0; i < friends.Count; i++)
			{
				fbuids.Add(friends[i].fbuid);
			}
			return fbuids;
		}
	}
}
