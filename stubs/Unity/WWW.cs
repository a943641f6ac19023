// Stand-in for UnityEngine.WWW (the Unity engine): fetches a URL (file:// or a plain path from the
// disk, http(s) through HttpClient) in the background; isDone tells when it is over.
// LoadFromCacheOrDownload keeps what it fetched in the Caching folder.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public partial class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient _http = new HttpClient();
		volatile bool _done;
		byte[] _bytes;
		string _error;
		AssetBundle _bundle;

		public WWW(string url)
		{
			this.url = url;
			Task.Run(() => Fetch(url, null));
		}

		WWW(string url, string cacheFile)
		{
			this.url = url;
			Task.Run(() => Fetch(url, cacheFile));
		}

		public static WWW LoadFromCacheOrDownload(string url, Hash128 hash)
		{
			return new WWW(url, Caching.FileFor(url, hash.ToString()));
		}

		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			return new WWW(url, Caching.FileFor(url, version.ToString()));
		}

		void Fetch(string address, string cacheFile)
		{
			try
			{
				if (cacheFile != null && File.Exists(cacheFile))
					_bytes = File.ReadAllBytes(cacheFile);
				else
				{
					Uri uri;
					if (Uri.TryCreate(address, UriKind.Absolute, out uri) && (uri.Scheme == "http" || uri.Scheme == "https"))
						_bytes = _http.GetByteArrayAsync(uri).Result;
					else
						_bytes = File.ReadAllBytes(uri != null && uri.IsFile ? uri.LocalPath : address);
					if (cacheFile != null)
						File.WriteAllBytes(cacheFile, _bytes);
				}
			}
			catch (Exception e)
			{
				_error = (e is AggregateException ? e.InnerException : e).Message;
			}
			_done = true;
		}

		public string url { get; private set; }

		public bool isDone
		{
			get { return _done; }
		}

		public override bool keepWaiting
		{
			get { return !_done; }
		}

		public float progress
		{
			// Only 0 or 1 here; Unity's WWW reports fractional progress while a download runs.
			get { return _done ? 1f : 0f; }
		}

		public int bytesDownloaded
		{
			get { return _done && _bytes != null ? _bytes.Length : 0; }
		}

		public string error
		{
			get { return _done ? _error : null; }
		}

		public byte[] bytes
		{
			get { return _done ? _bytes : null; }
		}

		public string text
		{
			get { return bytes == null ? null : Encoding.UTF8.GetString(_bytes); }
		}

		public AssetBundle assetBundle
		{
			get
			{
				if (_bundle == null && bytes != null)
					_bundle = AssetBundle.LoadFromMemory(_bytes);
				return _bundle;
			}
		}

		public Texture2D textureNonReadable
		{
			get
			{
				if (bytes == null)
					return null;
				// A blank 2x2 texture named from Caching.Key(url); the fetched bytes are never
				// decoded into it, unlike Unity, which loads the image data.
				var texture = new Texture2D(2, 2) { name = Caching.Key(url) };
				return texture;
			}
		}

		public AudioClip audioClip
		{
			get { return bytes == null ? null : new AudioClip { name = Caching.Key(url) }; }
		}

		public void Dispose()
		{
		}
	}
}
