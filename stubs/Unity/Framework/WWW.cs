// Stand-in for the Unity engine's WWW and Caching. A URL is a local path or a file:// URL: the file
// (or, for an asset bundle, the folder) there is read at once; anything else fails with an error.
// The cache only remembers which url/version pairs have been loaded.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public partial class WWW : CustomYieldInstruction, IDisposable
	{
		readonly string _path;
		byte[] _bytes;
		AssetBundle _bundle;

		public WWW(string url)
		{
			this.url = url;
			_path = url != null && url.StartsWith("file://") ? url.Substring("file://".Length) : url;
			if (_path != null && File.Exists(_path))
				_bytes = File.ReadAllBytes(_path);
			else if (_path != null && Directory.Exists(_path))
				_bytes = new byte[0];
			else
				error = "Couldn't open " + url;
			progress = 1f;
			isDone = true;
		}

		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			return LoadBundle(url, version.ToString());
		}

		public static WWW LoadFromCacheOrDownload(string url, Hash128 hash)
		{
			return LoadBundle(url, hash.ToString());
		}

		static WWW LoadBundle(string url, string version)
		{
			var www = new WWW(url);
			if (www.error == null)
				Caching.Add(url, version);
			return www;
		}

		public string url { get; private set; }
		public string error { get; private set; }
		public bool isDone { get; private set; }
		public float progress { get; private set; }

		public int bytesDownloaded
		{
			get { return _bytes != null ? _bytes.Length : 0; }
		}

		public byte[] bytes
		{
			get { return _bytes ?? new byte[0]; }
		}

		public string text
		{
			get { return System.Text.Encoding.UTF8.GetString(bytes); }
		}

		/// <summary>A folder is a bundle; a file holds the path of the bundle's folder.</summary>
		public AssetBundle assetBundle
		{
			get
			{
				if (_bundle == null && error == null)
					_bundle = Directory.Exists(_path) ? new AssetBundle(_path) : AssetBundle.LoadFromMemory(_bytes);
				return _bundle;
			}
		}

		public Texture2D texture
		{
			get { return new Texture2D(2, 2) { name = Path.GetFileNameWithoutExtension(_path ?? "") }; }
		}

		public Texture2D textureNonReadable
		{
			get { return texture; }
		}

		public AudioClip audioClip
		{
			get { return new AudioClip { name = Path.GetFileNameWithoutExtension(_path ?? "") }; }
		}

		public override bool keepWaiting
		{
			get { return !isDone; }
		}

		public void Dispose()
		{
		}
	}

	public static partial class Caching
	{
		static readonly HashSet<string> _cached = new HashSet<string>();

		public static bool ready
		{
			get { return true; }
		}

		public static long maximumAvailableDiskSpace { get; set; } = 4L * 1024 * 1024 * 1024;
		public static int expirationDelay { get; set; } = 150 * 24 * 3600;

		internal static void Add(string url, string version)
		{
			_cached.Add(url + "#" + version);
		}

		public static bool IsVersionCached(string url, Hash128 hash)
		{
			return _cached.Contains(url + "#" + hash);
		}

		public static bool IsVersionCached(string url, int version)
		{
			return _cached.Contains(url + "#" + version);
		}

		public static bool MarkAsUsed(string url, Hash128 hash)
		{
			return IsVersionCached(url, hash);
		}

		public static bool ClearCache()
		{
			_cached.Clear();
			return true;
		}
	}
}
