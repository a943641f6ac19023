/*
 * Sets up one native log category per tracker and builds the rows those categories send.
 * Initialize fills in a local file URL when no server URL is set, then registers each tracker.
 * Registering gives the tracker's category its schema hash, key count, Info priority and an
 * appender to that URL, and the tracker keeps the category. GetTrackDataWithCategory hands out
 * track data only for registered categories that log at Info. GetLogMessage allocates unmanaged
 * memory, which DeleteMessage must free.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Belsavel.Core;
using Belsavel.Core.PushNotificationStatus;
using UnityEngine;

namespace Belsavel.S8Log
{
	/// <summary>
	/// The analytics logger: one tracker per category, each sending its rows through a native
	/// category with an S8 appender to the log server (logServerUrl; the persistent data folder's
	/// S8Log folder when empty). Trackers hand out track data only while their category is on.
	/// </summary>
	public class S8Logger : Singleton<S8Logger>
	{
		public string logServerUrl;

		readonly Dictionary<string, S8LogTracker> _trackers = new Dictionary<string, S8LogTracker>();
		/// <summary>
		/// Row counter shared by every category that uses extended info; it is pre-incremented, so
		/// the first such row gets 1.
		/// </summary>
		long _rowSerial;

		public void Initialize()
		{
			// A second call returns here once trackers exist, so the categories are not registered
			// again.
			if (_trackers.Count > 0)
				return;
			// The URL must be settled before Register runs, because each appender receives it at
			// that point; changing logServerUrl later does not reach existing appenders.
			if (string.IsNullOrEmpty(logServerUrl))
			{
				string folder = System.IO.Path.Combine(Application.persistentDataPath, "S8Log");
				System.IO.Directory.CreateDirectory(folder);
				logServerUrl = "file://" + folder;
			}
			Register(ChangeEventControllerS8LogTracker.CAT_CHANGE_EVENTS, new ChangeEventControllerS8LogTracker());
			Register(PushNotificationStatusTracker.CAT_PUSH_NOTIFICATION_STATUS, new PushNotificationStatusTracker());
			Register(S8LogHardwareTracker.CAT_HARDWARE, new S8LogHardwareTracker());
			Register("com.belsavel.prod.iapv2", new S8LogIAPTracker());
			Register(S8LogOrientationTracker.CAT_ORIENTATION, new S8LogOrientationTracker());
			Register(S8LogTutorialTracker.CAT_TUTORIAL, new S8LogTutorialTracker());
			Register(Belsavel.Core.SocialSignOn.S8LogSocialSignOnTracker.CAT_SOCIAL_SIGN_ON, new Belsavel.Core.SocialSignOn.S8LogSocialSignOnTracker());
			Register(DialogS8LogTracker.CAT_DIALOG_DATA, new DialogS8LogTracker());
			Register(DiskSpaceS8LogTracker.CAT_DISK_SPACE_DATA, new DiskSpaceS8LogTracker());
			Register(DownloadClientTracker.CAT_DOWNLOADS, new DownloadClientTracker());
			Register(DrawCallClientTracker.CAT_DRAW_CALL, new DrawCallClientTracker());
			Register(FPSClientTracker.CAT_FRAME_RATE, new FPSClientTracker());
			Register(StallClientTracker.CAT_STALLS, new StallClientTracker());
			Register(PerformanceDiagnosticsTracker.CAT_PERF_DIAG, new PerformanceDiagnosticsTracker());
			Register(StartupTimeTracker.CAT_STARTUP_TIME, new StartupTimeTracker());
			Register(UptimeS8LogTracker.CAT_UPTIME, new UptimeS8LogTracker());
			Register(Belsavel.RewardedVideoAds.S8LogRewardedVideoAdsTracker.kCatRewardedVideoAds, new Belsavel.RewardedVideoAds.S8LogRewardedVideoAdsTracker());
			Register(Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventTracker.CAT_GLOBAL_EVENT, new Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventTracker());
			Register(Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillTracker.CAT_KING_OF_THE_HILL, new Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillTracker());
		}

		void Register(string categoryName, S8LogTracker tracker)
		{
			Category category = Category.GetInstanceWithName(categoryName);
			// The hash covers the key names in order, so reordering the schema keys changes it.
			category.SetMetadata(SchemaMd5(tracker.SchemaKeyArray), tracker.UseExtendedTrackId, tracker.SchemaKeyArray.Count);
			category.Priority = PriorityLevel.Info;
			category.AddNewS8AppenderWithS8Layout(categoryName, logServerUrl, string.Empty);
			tracker.category = category;
			// The indexer overwrites, so a repeated category name keeps the last tracker in the
			// dictionary.
			_trackers[categoryName] = tracker;
		}

		static string SchemaMd5(List<string> keys)
		{
			using (MD5 md5 = MD5.Create())
			{
				// Keys are joined with commas before hashing, e.g. ["a","b"] hashes "a,b". A
				// single key "a,b" therefore gives the same hash. The result is 32 lowercase hex
				// characters.
				byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(string.Join(",", keys.ToArray())));
				return BitConverter.ToString(hash).Replace("-", string.Empty).ToLowerInvariant();
			}
		}

		/// <summary>
		/// Null when the category has no tracker or is not logging.
		/// </summary>
		public T GetTrackDataWithCategory<T>(string category) where T : S8LogTrackData
		{
			S8LogTracker tracker;
			// TryGetValue runs first, so tracker is non-null when IsInfoEnabled is read.
			if (!_trackers.TryGetValue(category, out tracker) || !tracker.category.IsInfoEnabled)
				return null;
			return tracker.CreateTrackData<T>();
		}

		/// <summary>
		/// One row as a native UTF-8 string: the schema hash, with extended info a serial number
		/// and the time, then the values, tab separated. Free it with DeleteMessage.
		/// </summary>
		public IntPtr GetLogMessage(List<string> logs, string schemaMd5, bool usesExtendedInfo)
		{
			var row = new List<string>();
			row.Add(schemaMd5);
			if (usesExtendedInfo)
			{
				// The serial advances only for rows with extended info.
				row.Add((++_rowSerial).ToString());
				row.Add(TimeUtils.Now.ToString());
			}
			foreach (string value in logs)
				row.Add((value ?? string.Empty).Replace('\t', ' ').Replace('\n', ' ').Replace('\r', ' '));
			byte[] bytes = Encoding.UTF8.GetBytes(string.Join("\t", row.ToArray()));
			// The length is in UTF-8 bytes rather than characters, plus one byte for the
			// terminating zero written below.
			IntPtr message = Marshal.AllocHGlobal(bytes.Length + 1);
			Marshal.Copy(bytes, 0, message, bytes.Length);
			Marshal.WriteByte(message, bytes.Length, 0);
			return message;
		}

		public void DeleteMessage(IntPtr message)
		{
			// Call this once for each pointer from GetLogMessage.
			Marshal.FreeHGlobal(message);
		}
	}
}
