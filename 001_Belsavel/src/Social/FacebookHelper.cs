using System;
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using Facebook.Unity;
using UnityEngine.UI;

namespace Belsavel.Social
{
	/// <summary>
	/// Facebook calls beside the login: profile pictures into images, the friends who may be
	/// invited, and app invites. Answers come from the Graph API through the SDK.
	/// </summary>
	public class FacebookHelper : Singleton<FacebookHelper>
	{
		private const string kFriendsPermission = "user_friends";

		public string MyUserId
		{
			get { return FacebookManager.Instance.GetMyUserId(); }
		}

		/// <summary>
		/// Puts the player's Facebook picture of the given size ("square", "normal", "large") into
		/// the image; without a Facebook id, or when the picture cannot be loaded, the default
		/// sprite is shown instead (if one is named).
		/// </summary>
		public IEnumerator DownloadProfileImageForFbuid(string fbuid, string size, Image image, string defaultImageName = null, bool shouldCache = false)
		{
			if (image == null)
			{
				yield break;
			}
			bool loaded = false;
			if (!string.IsNullOrEmpty(fbuid))
			{
				string url = string.Format("https://graph.facebook.com/{0}/picture?type={1}", fbuid, size);
				ICoroutineHelper download = image.AsyncLoadSpriteFromURL(url, success => loaded = success, true, shouldCache);
				while (download.IsRunning())
				{
					yield return null;
				}
			}
			if (!loaded && !string.IsNullOrEmpty(defaultImageName) && image != null)
			{
				ICoroutineHelper fallback = image.AsyncLoadSprite(defaultImageName, null, false, shouldCache);
				while (fallback.IsRunning())
				{
					yield return null;
				}
			}
		}

		/// <summary>
		/// Asks for the friends the player may invite. Without a connection the friends permission
		/// fails; a Graph error fails the request.
		/// </summary>
		public void GetInvitableFriends(Action<List<FBUserProfile>> onSuccess, Action<string> onFailure, Action<string, string> onPermissionFailure, bool useCache)
		{
			if (!FacebookManager.Instance.IsConnected())
			{
				if (onPermissionFailure != null)
				{
					onPermissionFailure(kFriendsPermission, "Not connected to Facebook");
				}
				return;
			}
			FB.API("/me/invitable_friends?fields=id,name,picture", HttpMethod.GET, result =>
			{
				if (result == null || !string.IsNullOrEmpty(result.Error) || result.ResultDictionary == null)
				{
					if (onFailure != null)
					{
						onFailure(result == null ? string.Empty : result.Error);
					}
					return;
				}
				if (onSuccess != null)
				{
					onSuccess(ReadProfiles(result.ResultDictionary));
				}
			});
		}

		/// <summary>
		/// Sends an app invite with the app link and preview image. Exactly one callback runs:
		/// success, failure (with the error), not connected, or cancel.
		/// </summary>
		public void AppInvite(string appLinkUrl, string previewImageUrl, Action onSuccess, Action<string> onFailure, Action onNotConnected, Action onCancel)
		{
			if (!FacebookManager.Instance.IsConnected())
			{
				if (onNotConnected != null)
				{
					onNotConnected();
				}
				return;
			}
			var form = new Dictionary<string, string> { { "app_link_url", appLinkUrl }, { "preview_image_url", previewImageUrl } };
			FB.API("/me/app_invites", HttpMethod.POST, result =>
			{
				if (result != null && result.Cancelled)
				{
					if (onCancel != null)
					{
						onCancel();
					}
				}
				else if (result == null || !string.IsNullOrEmpty(result.Error))
				{
					if (onFailure != null)
					{
						onFailure(result == null ? string.Empty : result.Error);
					}
				}
				else if (onSuccess != null)
				{
					onSuccess();
				}
			}, form);
		}

		private static List<FBUserProfile> ReadProfiles(IDictionary<string, object> answer)
		{
			var profiles = new List<FBUserProfile>();
			object data;
			if (!answer.TryGetValue("data", out data) || !(data is IEnumerable<object>))
			{
				return profiles;
			}
			foreach (object entry in (IEnumerable<object>)data)
			{
				var friend = entry as IDictionary<string, object>;
				if (friend == null)
				{
					continue;
				}
				profiles.Add(new FBUserProfile(GetString(friend, "id"), GetString(friend, "name"), GetPictureUrl(friend)));
			}
			return profiles;
		}

		private static string GetPictureUrl(IDictionary<string, object> friend)
		{
			object picture;
			object data;
			if (friend.TryGetValue("picture", out picture) && picture is IDictionary<string, object>
				&& ((IDictionary<string, object>)picture).TryGetValue("data", out data) && data is IDictionary<string, object>)
			{
				return GetString((IDictionary<string, object>)data, "url");
			}
			return string.Empty;
		}

		private static string GetString(IDictionary<string, object> values, string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value != null ? value.ToString() : string.Empty;
		}
	}
}
