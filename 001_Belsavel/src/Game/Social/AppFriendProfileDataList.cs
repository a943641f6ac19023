using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game.Collectibles;
using Belsavel.Game.Social.Message;

namespace Belsavel.Game.Social
{
	/// <summary>
	/// Simple data wrapper around the player's friends from the app.
	/// This class is meant to take the AppFriendProfileListMessage loaded from the server
	/// and convert it to AppFriendProfileData objects, indexed by fbuid and profile identifier.
	/// </summary>
	public class AppFriendProfileDataList : GameContextModel<AppFriendProfileListMessage>, IAppFriendProfileDataProvider
	{
		private static AppFriendProfileDataList _instance;

		private Dictionary<string, IAppFriendProfileData> _fbuidProfileData = new Dictionary<string, IAppFriendProfileData>();
		private Dictionary<string, string> _profileToFbuidMap = new Dictionary<string, string>();

		
		public AppFriendProfileDataList ()
		{
		}


		public static AppFriendProfileDataList Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new AppFriendProfileDataList();
				}
				return _instance;
			}
		}


		/// <summary>
		/// Gets the App user profile by profile identifier.
		/// </summary>
		public IAppFriendProfileData LoadAppUserProfileDataByProfileId (string profileId)
		{
			// Profile IDs resolve through the fbuid map, so the two maps must stay in step. A null
			// ID throws.
			if(!_profileToFbuidMap.ContainsKey(profileId))
			{
				return NullAppFriendProfileData.Instance;
			}
			else
			{
				string fbuid = _profileToFbuidMap[profileId];
				return LoadAppUserProfileDataByFbuid(fbuid);
			}
		}


		/// <summary>
		/// Gets the App user profile by fbuid.
		/// </summary>
		public IAppFriendProfileData LoadAppUserProfileDataByFbuid (string fbuid)
		{
			// An unknown fbuid returns the shared placeholder, never null.
			if(!_fbuidProfileData.ContainsKey(fbuid))
			{
				return NullAppFriendProfileData.Instance;
			}
			else
			{
				return _fbuidProfileData[fbuid];
			}
		}


		protected override void HandleDataUpdated (AppFriendProfileListMessage data)
		{
			// Both maps are rebuilt from scratch on each update, so friends missing from the new
			// message stop resolving.
			_fbuidProfileData.Clear();
			_profileToFbuidMap.Clear ();

			// A message with no values leaves both maps empty.
			if (data.values == null)
			{
				return;
			}

			for (int i = 0; i < data.values.Length; i++)
			{
				AppFriendProfileMessage profileMessage = data.values[i];
				AppFriendProfileData profileData = new AppFriendProfileData (profileMessage, 
				                                                             UserRoomCollectionConstants.kMaxCollectibleId,
				                                                             UserRoomCollectionConstants.kInitialCollectibleIds);

				// Indexer assignment instead of Add, so a repeated fbuid or profile ID overwrites
				// the earlier entry rather than throwing; the last one in the message wins.
				_fbuidProfileData[profileData.Fbuid] = profileData;
				_profileToFbuidMap[profileData.ProfileId] = profileData.Fbuid;
			}
		}
	}


}
