/*
 * Exposes the UserInfo part of the game-context data (Data.UserInfo) as properties. Setters for
 * level, experience, energy and notifications raise the static OnUserInfoChanged event with a key
 * naming what changed. The sound and notification setters queue a settings change message. A
 * context update that includes "UserInfo" raises the event with Default. Rotation lives in
 * PlayerPrefs and Screen settings instead of Data. Most getters and setters read Data.UserInfo
 * directly and so need HasData to be true first.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using UnityEngine;
using PBSoundSettings = Belsavel.Core.GameContext.SoundSettingsMessage;
using PBNotificationSettings = Belsavel.Core.GameContext.NotificationSettingsMessage;

namespace Belsavel.Core
{
	public class UserInfo: GameContextModel<IUserInfoMessage, UserInfo>, IUserInfoDataSource
	{
		#region Events

		/// <summary>
		/// Static, so listeners subscribe without holding an instance; the key tells them which
		/// value changed.
		/// </summary>
		public static S8Event<UserInfoKeyType> OnUserInfoChanged = new S8Event<UserInfoKeyType>();

		public enum UserInfoKeyType
		{
			Default,
			Level,
			Experience,
			Notifications,
			Energy,
		}

		#endregion

		#region Lifecycle

		/// <summary>
		/// Subscribed in Awake and removed in OnDestroy, so the handler is attached only while this
		/// instance exists.
		/// </summary>
		private void Awake()
		{
			GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;
		}

		protected override void OnDestroy()
		{
			GameContextController.OnGameContextUpdated -= HandleOnGameContextUpdated;
		}

		#endregion

		#region Getters

		public bool WasBootstrapped
		{
			get
			{
				// True when data is present but the user id is zero or negative.
				return IsAvailable () && !(Data.UserInfo.id > 0);
			}
		}

		public int Id
		{
			get { return Data.UserInfo.id;}
		}

		public string MobId
		{
			get { return Data.UserInfo.mobId;}
		}

		public int Level
		{
			get { return Data.UserInfo.level; }
			set
			{
				Data.UserInfo.level = value;
				OnUserInfoChanged.Invoke(UserInfoKeyType.Level);
			}
		}

		public long Experience
		{
			get { return Data.UserInfo.experience; }
			set
			{
				Data.UserInfo.experience = value;
				OnUserInfoChanged.Invoke(UserInfoKeyType.Experience);
			}
		}

		[Obsolete ("Use LegacyCurrencyManagerFactory to access Cash")]
		public int Cash
		{
			get {
                // Returns 0 when no data is loaded; the setter has no such check.
                if (Data == null || Data.UserInfo == null)
                {
                    return 0;
                }
				return Data.UserInfo.cash;
			}
			set {
                Data.UserInfo.cash = value;
			}
		}

		public int Energy
		{
			get
			{
				return Data.UserInfo.energy;
			}
			set
			{
				Data.UserInfo.energy = value;
				OnUserInfoChanged.Invoke(UserInfoKeyType.Energy);
			}
		}

		[Obsolete ("Use LegacyCurrencyManagerFactory to access FavorAmount")]
		public int FavorAmount
		{
			get {
                return Data.UserInfo.favorAmount;
			}
			set
			{
				Data.UserInfo.favorAmount = value;
			}
		}

		public bool EffectsSoundEnabled
		{
			get
			{
				// Sound setters queue a SoundSettingsChangeEventMessage carrying the whole
				// soundSettings object but do not raise OnUserInfoChanged.
				PBSoundSettings settings = Data.UserInfo.settings.soundSettings;
				return settings.isEffectsSoundEnabled;
			}
			set
			{
				Data.UserInfo.settings.soundSettings.isEffectsSoundEnabled = value;
				SoundSettingsChangeEventMessage message = new SoundSettingsChangeEventMessage(Data.UserInfo.settings.soundSettings);
				message.QueueEvent ();
			}
		}

		public bool MusicSoundEnabled
		{
			get
			{
				PBSoundSettings settings = Data.UserInfo.settings.soundSettings;
				return settings.isMusicSoundEnabled;
			}
			set
			{
				Data.UserInfo.settings.soundSettings.isMusicSoundEnabled = value;
				SoundSettingsChangeEventMessage message = new SoundSettingsChangeEventMessage(Data.UserInfo.settings.soundSettings);
				message.QueueEvent ();
			}
		}

		public bool AllLocalNotificationEnabled
		{
			get
			{
				// Missing notificationSettings reads as disabled; the setter needs the settings to
				// exist.
				if (Data.UserInfo.settings.notificationSettings == null)
				{
					return false;
				}
				PBNotificationSettings settings = Data.UserInfo.settings.notificationSettings;
				return settings.isAllLocalNotificationEnabled;
			}
			set
			{
				Data.UserInfo.settings.notificationSettings.isAllLocalNotificationEnabled = value;
				NotificationSettingsChangeEventMessage message = new NotificationSettingsChangeEventMessage(Data.UserInfo.settings.notificationSettings);
				message.QueueEvent ();
				OnUserInfoChanged.Invoke(UserInfoKeyType.Notifications);
			}
		}

		public bool RotationEnabled
		{
			get
			{
				// Reads as off until the setter has saved the key at least once.
				return PlayerPrefs.HasKey ("AutoRotatationSetting") && PlayerPrefsX.GetBool ("AutoRotatationSetting");
			}
			set
			{
				// The first call snapshots the current orientation and three autorotate flags as
				// ints, in the order orientation, portrait, landscape left, landscape right. Later
				// calls leave that snapshot as it is.
				if (!PlayerPrefs.HasKey ("DefaultOrientations"))
				{
					PlayerPrefsX.SetIntArray ("DefaultOrientations", new int[] {
						(int)Screen.orientation, 
						Convert.ToInt32 (Screen.autorotateToPortrait), 
						Convert.ToInt32 (Screen.autorotateToLandscapeLeft), 
						Convert.ToInt32 (Screen.autorotateToLandscapeRight)
					});
				}

				int[] rotationSettings = PlayerPrefsX.GetIntArray ("DefaultOrientations");
				if (value)
				{
					// Enabling allows every orientation except upside-down portrait.
					Screen.orientation = ScreenOrientation.AutoRotation;
					Screen.autorotateToPortrait = true;
					Screen.autorotateToLandscapeLeft = true;
					Screen.autorotateToLandscapeRight = true;
				}
				else
				{
					// Disabling restores the snapshot by index, so these indices must match the
					// order written above.
					Screen.orientation = (ScreenOrientation)rotationSettings [0];
					Screen.autorotateToPortrait = Convert.ToBoolean (rotationSettings [1]);
					Screen.autorotateToLandscapeLeft = Convert.ToBoolean (rotationSettings [2]);
					Screen.autorotateToLandscapeRight = Convert.ToBoolean (rotationSettings [3]);
				}

				PlayerPrefsX.SetBool ("AutoRotatationSetting", value);
				// Set on every call, whichever branch ran.
				Screen.autorotateToPortraitUpsideDown = false;
			}
		}

		public int Happiness
		{
			get { return Data.UserInfo.happiness; }
		}
		
		public List<string> UnlockedItemIds
		{
			get { return Data.UserInfo.unlockedItemIds; }
		}
		
		public void UnlockItem(string key)
		{
			// The Contains check keeps the list free of duplicates; both operations search the
			// list linearly.
			if (!HasUnlockedItem(key))
			{
				Data.UserInfo.unlockedItemIds.Add (key);
			}
		}
		
		public bool HasUnlockedItem(string key)
		{
			return Data.UserInfo.unlockedItemIds.Contains (key);
		}
		
		public string Name
		{
			get { return Data.UserInfo.name; }
		}

		public long CashLastCheckpoint
		{
			get { return Data.UserInfo.cashLastCheckpoint; }
			set
			{
				Data.UserInfo.cashLastCheckpoint = value;
			}
		}

		public int LastPurchaseTime
		{
			get { return Data.UserInfo.lastPurchaseTime; }
			set
			{
				Data.UserInfo.lastPurchaseTime = value;
			}
		}

		public bool IsTestingUser
		{
			get
			{
                // Checks for data first, so it returns false before data loads.
                if (!HasData())
                {
                    return false;
                }

				return Data.UserInfo.isTestingUser;
			}
		}

		public string FacebookId
		{
			get { return Data.UserInfo.facebookId; }
			set
			{
				Data.UserInfo.facebookId = value;
			}
		}

		public bool ReceivedFbInitialLoginBonus
		{
			get { return Data.UserInfo.receivedFbInitialLoginBonus; }
		}

		public bool LoggedInToFbAtLeastOnce
		{
			get { return Data.UserInfo.loggedInToFbAtLeastOnce; }
		}

		public bool IsPayer
		{
			get { return Data.UserInfo.isPayer; }
		}

		public int Source
		{
			get { return Data.UserInfo.source; }
		}
		
		#endregion

		#region Helpers

		public static bool IsAvailable ()
		{
			// Checks for an instance first, so Instance is not read when none exists.
			return IsInstantiated () && Instance.HasData ();
		}

		#endregion

		public override bool HasData ()
		{
            return Data != null && Data.UserInfo != null;
		}

		#region Event Handlers

		void HandleOnGameContextUpdated (Dictionary<string, object> updatedKeys)
		{
			// Only the presence of the "UserInfo" key matters; its value is not read.
			if (updatedKeys.ContainsKey ("UserInfo"))
			{
				OnUserInfoChanged.Invoke(UserInfoKeyType.Default);
			}
		}

		#endregion


	}
}
