using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;

namespace Belsavel.Social
{
	/// <summary>
	/// Gifts and item requests between Facebook friends who play the game. Each action becomes a
	/// change event built by changeEventFactory (the game sets it) and queued for the server. A
	/// friend asked for an item is not offered again until the time limit given with the request
	/// has passed. The received gifts and requests are the ones in ReceivedGifts and
	/// ReceivedRequests; an accepted or ignored one leaves them.
	/// </summary>
	public class FBGiftingModel : Singleton<FBGiftingModel>
	{
		public IFBGiftingModelChangeEventFactory changeEventFactory;

		public readonly List<GiftMessage> ReceivedGifts = new List<GiftMessage>();
		public readonly List<ReceivedRequestMessage> ReceivedRequests = new List<ReceivedRequestMessage>();

		// Facebook id -> the time (Unix seconds) until which the friend is not asked again.
		readonly Dictionary<string, long> _requestBlockedUntil = new Dictionary<string, long>();

		Dictionary<string, FacebookFriendPlayingGameMessage> FriendsPlayingGame
		{
			get
			{
				FacebookFriendPlayingGameDictionaryMessage data = GameContextModel<FacebookFriendPlayingGameDictionaryMessage, FacebookFriendsPlayingGame>.Instance.Data;
				return data == null ? new Dictionary<string, FacebookFriendPlayingGameMessage>() : data.data;
			}
		}

		/// <summary>
		/// The friends playing the game who may be asked for an item now.
		/// </summary>
		public List<IFBUserProfile> AvailableFriendsPlayingGame()
		{
			var friends = new List<IFBUserProfile>();
			foreach (KeyValuePair<string, FacebookFriendPlayingGameMessage> friend in FriendsPlayingGame)
			{
				if (!IsRequestBlocked(friend.Key))
				{
					friends.Add(new FBUserProfile(friend.Key, friend.Value.name));
				}
			}
			return friends;
		}

		public bool IsFacebookFriendGiftable(string fbuid)
		{
			return FacebookManager.Instance.IsConnected() && !string.IsNullOrEmpty(fbuid) && FriendsPlayingGame.ContainsKey(fbuid);
		}

		/// <summary>
		/// Asks the friends (Facebook ids) for the item; friends not playing the game are skipped.
		/// Each friend asked is then left out of AvailableFriendsPlayingGame for timeLimit seconds.
		/// The callback (optional) gets the number of friends asked.
		/// </summary>
		public void SendRequests(string[] fbuids, int timeLimit, int itemId, Action<int> callback)
		{
			var friends = new List<FacebookFriendPlayingGameMessage>();
			Dictionary<string, FacebookFriendPlayingGameMessage> playing = FriendsPlayingGame;
			for (int i = 0; i < fbuids.Length; i++)
			{
				FacebookFriendPlayingGameMessage friend;
				if (playing.TryGetValue(fbuids[i], out friend))
				{
					if (friend.fbuid == null)
					{
						friend.fbuid = fbuids[i];
					}
					friends.Add(friend);
				}
			}

			if (friends.Count > 0)
			{
				ChangeEventController.Instance.AddChangeEvent(changeEventFactory.MakeSendRequestChangeEventMessage(friends, itemId));
				long blockedUntil = TimeUtils.Now + timeLimit;
				for (int i = 0; i < friends.Count; i++)
				{
					_requestBlockedUntil[friends[i].fbuid] = blockedUntil;
				}
			}

			if (callback != null)
			{
				callback(friends.Count);
			}
		}

		/// <summary>
		/// Sends the gift item to a friend who plays the game; the callback gets whether it was sent
		/// (not to a friend who is not giftable).
		/// </summary>
		public void SendGift(string fbuid, int itemId, Action<bool> callback)
		{
			bool giftable = IsFacebookFriendGiftable(fbuid);
			if (giftable)
			{
				FacebookFriendPlayingGameMessage friend = FriendsPlayingGame[fbuid];
				if (friend.fbuid == null)
				{
					friend.fbuid = fbuid;
				}
				var friends = new List<FacebookFriendPlayingGameMessage> { friend };
				ChangeEventController.Instance.AddChangeEvent(changeEventFactory.MakeSendGiftChangeEventMessage(friends, itemId));
			}

			if (callback != null)
			{
				callback(giftable);
			}
		}

		/// <summary>
		/// Collects the received gifts with these ids (their rewards are given by the change event
		/// factory). onProgress gets (collected so far, total) after each gift, onSuccess the number
		/// collected; when none of the ids is a received gift, onFailure runs instead. The message,
		/// title and data are the texts of a thank-you sent back, which this game does not send.
		/// </summary>
		public void AcceptGifts(string[] giftIds, Action<int, int> onProgress, string message, string title, string data, Action<int> onSuccess, Action onFailure)
		{
			var gifts = new List<GiftMessage>();
			for (int i = 0; i < giftIds.Length; i++)
			{
				GiftMessage gift = ReceivedGifts.Find(g => g.giftId == giftIds[i]);
				if (gift != null)
				{
					gifts.Add(gift);
				}
			}

			if (gifts.Count == 0)
			{
				if (onFailure != null)
				{
					onFailure();
				}
				return;
			}

			ChangeEventController.Instance.AddChangeEvent(changeEventFactory.MakeCollectGiftChangeEventMessage(gifts));
			for (int i = 0; i < gifts.Count; i++)
			{
				ReceivedGifts.Remove(gifts[i]);
				if (onProgress != null)
				{
					onProgress(i + 1, gifts.Count);
				}
			}

			if (onSuccess != null)
			{
				onSuccess(gifts.Count);
			}
		}

		/// <summary>
		/// Sends the asked-for items to the friends whose requests these are. onSuccess gets the
		/// number accepted; when none of the ids is a received request, onFailure runs instead.
		/// </summary>
		public void AcceptRequests(List<string> requestIds, string message, string title, string data, Action<int> onSuccess, Action onFailure)
		{
			List<ReceivedRequestMessage> requests = TakeReceivedRequests(requestIds);
			if (requests.Count == 0)
			{
				if (onFailure != null)
				{
					onFailure();
				}
				return;
			}

			ChangeEventController.Instance.AddChangeEvent(changeEventFactory.MakeAcceptRequestChangeEventMessage(requests));
			if (onSuccess != null)
			{
				onSuccess(requests.Count);
			}
		}

		/// <summary>
		/// Drops the received requests; onSuccess gets the number ignored (0 when none was found).
		/// </summary>
		public void IgnoreRequests(List<string> requestIds, Action<int> onSuccess)
		{
			List<ReceivedRequestMessage> requests = TakeReceivedRequests(requestIds);
			if (requests.Count > 0)
			{
				ChangeEventController.Instance.AddChangeEvent(changeEventFactory.MakeIgnoreRequestChangeEventMessage(requests));
			}

			if (onSuccess != null)
			{
				onSuccess(requests.Count);
			}
		}

		List<ReceivedRequestMessage> TakeReceivedRequests(List<string> requestIds)
		{
			var requests = new List<ReceivedRequestMessage>();
			for (int i = 0; i < requestIds.Count; i++)
			{
				ReceivedRequestMessage request = ReceivedRequests.Find(r => r.requestId == requestIds[i]);
				if (request != null)
				{
					requests.Add(request);
					ReceivedRequests.Remove(request);
				}
			}
			return requests;
		}

		bool IsRequestBlocked(string fbuid)
		{
			long blockedUntil;
			return _requestBlockedUntil.TryGetValue(fbuid, out blockedUntil) && TimeUtils.Now < blockedUntil;
		}
	}
}
