// Stand-in for UnityEngine.Caching (the Unity engine): the cache of downloaded asset bundles, a
// folder (Caching.path, under Application.temporaryCachePath) holding one file per bundle name and
// version, which WWW.LoadFromCacheOrDownload fills.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static partial class Caching
	{
		public static bool ready
		{
			// Always true in this stub, whereas Unity's cache can report false while it is not
			// ready.
			get { return true; }
		}

		public static long maximumAvailableDiskSpace { get; set; } = 4L * 1024 * 1024 * 1024;
		public static int expirationDelay { get; set; } = 150 * 24 * 3600;

		/// <summary>The cache folder (not an engine member).</summary>
		public static string path
		{
			get
			{
				string p = Path.Combine(Application.temporaryCachePath, "UnityCache");
				Directory.CreateDirectory(p);
				return p;
			}
		}

		public static long spaceOccupied
		{
			get { return new DirectoryInfo(path).GetFiles().Sum(f => f.Length); }
		}

		internal static string Key(string url)
		{
			string name = url ?? "";
			int q = name.IndexOf('?');
			if (q >= 0)
				name = name.Substring(0, q);
			name = name.Substring(name.LastIndexOfAny(new[] { '/', '\\' }) + 1);
			return Uri.UnescapeDataString(name).Replace(' ', '_');
		}

		internal static string FileFor(string url, string version)
		{
			return Path.Combine(path, Key(url) + "@" + version);
		}

		public static bool IsVersionCached(string url, Hash128 hash)
		{
			return File.Exists(FileFor(url, hash.ToString()));
		}

		public static bool IsVersionCached(string url, int version)
		{
			return File.Exists(FileFor(url, version.ToString()));
		}

		public static bool MarkAsUsed(string url, Hash128 hash)
		{
			string file = FileFor(url, hash.ToString());
			if (!File.Exists(file))
				return false;
			File.SetLastWriteTimeUtc(file, DateTime.UtcNow);
			return true;
		}

		/// <summary>
		/// Deletes every cached file and always returns true, whereas Unity returns false when a
		/// cached bundle is in use.
		/// </summary>
		public static bool ClearCache()
		{
			foreach (FileInfo file in new DirectoryInfo(path).GetFiles())
				file.Delete();
			return true;
		}
	}
}
