// Stand-in for the Unity engine's asset bundles: AssetBundle, AssetBundleRequest, AssetBundleManifest,
// Hash128 and TextAsset. A bundle is a folder: an asset is the file of that name in it. A file is read
// as a TextAsset unless a loader for its type is set in AssetBundle.FileLoader (the Resources stand-in
// sets one for its prefab descriptions); a manifest bundle answers with an empty AssetBundleManifest.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public partial class AssetBundle : Object
	{
		/// <summary>Not an engine member: reads the file at a path as an asset of the type asked for, or null.</summary>
		public static Func<string, Type, Object> FileLoader;

		readonly string _folder;
		readonly Dictionary<string, Object> _loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
		internal bool unloaded;

		/// <summary>Not an engine member: a bundle over the files of a folder.</summary>
		public AssetBundle(string folder)
		{
			_folder = folder;
			name = folder != null ? Path.GetFileName(folder.TrimEnd('/', '\\')) : "";
		}

		public bool isStreamedSceneAssetBundle
		{
			get { return _folder != null && Directory.Exists(_folder) && Directory.GetFiles(_folder, "*.unity").Length > 0; }
		}

		/// <summary>The bytes are a folder path (UTF-8), as written for the stand-in's bundles.</summary>
		public static AssetBundle LoadFromMemory(byte[] binary)
		{
			return new AssetBundle(System.Text.Encoding.UTF8.GetString(binary ?? new byte[0]).Trim());
		}

		public static AssetBundle LoadFromFile(string path)
		{
			return Directory.Exists(path) ? new AssetBundle(path) : null;
		}

		public string[] GetAllAssetNames()
		{
			if (_folder == null || !Directory.Exists(_folder))
				return new string[0];
			return Directory.GetFiles(_folder, "*", SearchOption.AllDirectories)
				.Select(f => f.Substring(_folder.Length).TrimStart('/', '\\').Replace('\\', '/').ToLowerInvariant())
				.ToArray();
		}

		public Object LoadAsset(string name)
		{
			return LoadAsset(name, typeof(Object));
		}

		public T LoadAsset<T>(string name) where T : Object
		{
			return (T)LoadAsset(name, typeof(T));
		}

		public Object LoadAsset(string name, Type type)
		{
			if (unloaded || name == null)
				return null;
			if (type == typeof(AssetBundleManifest))
				return new AssetBundleManifest();
			Object asset;
			string key = name + "|" + (type ?? typeof(Object)).Name;
			if (_loaded.TryGetValue(key, out asset))
				return asset;
			string path = FindFile(name);
			if (path == null)
				return null;
			asset = FileLoader != null ? FileLoader(path, type ?? typeof(Object)) : null;
			if (asset == null && (type == null || type.IsAssignableFrom(typeof(TextAsset))))
				asset = new TextAsset(File.ReadAllBytes(path)) { name = Path.GetFileNameWithoutExtension(path) };
			if (asset != null)
				_loaded[key] = asset;
			return asset;
		}

		public AssetBundleRequest LoadAssetAsync(string name)
		{
			return new AssetBundleRequest(LoadAsset(name));
		}

		public AssetBundleRequest LoadAssetAsync(string name, Type type)
		{
			return new AssetBundleRequest(LoadAsset(name, type));
		}

		public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object
		{
			return new AssetBundleRequest(LoadAsset(name, typeof(T)));
		}

		public Object[] LoadAllAssets()
		{
			return GetAllAssetNames().Select(n => LoadAsset(n)).Where(a => a != null).ToArray();
		}

		public AssetBundleRequest LoadAllAssetsAsync()
		{
			Object[] all = LoadAllAssets();
			return new AssetBundleRequest(all.FirstOrDefault(), all);
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			unloaded = true;
			if (unloadAllLoadedObjects)
				foreach (Object o in _loaded.Values)
					DestroyImmediate(o);
			_loaded.Clear();
		}

		string FindFile(string name)
		{
			if (_folder == null || !Directory.Exists(_folder))
				return null;
			string direct = Path.Combine(_folder, name);
			if (File.Exists(direct))
				return direct;
			string wanted = name.Replace('\\', '/').ToLowerInvariant();
			foreach (string f in Directory.GetFiles(_folder, "*", SearchOption.AllDirectories))
			{
				string rel = f.Substring(_folder.Length).TrimStart('/', '\\').Replace('\\', '/').ToLowerInvariant();
				if (rel == wanted || Path.ChangeExtension(rel, null) == wanted || Path.GetFileNameWithoutExtension(rel) == wanted)
					return f;
			}
			return null;
		}
	}

	public partial class AssetBundleRequest : AsyncOperation
	{
		public AssetBundleRequest(Object asset, Object[] allAssets = null)
		{
			this.asset = asset;
			this.allAssets = allAssets ?? (asset != null ? new[] { asset } : new Object[0]);
			Complete();
		}

		public Object asset { get; private set; }
		public Object[] allAssets { get; private set; }
	}

	/// <summary>The stand-in's bundles have no dependencies and no hashes.</summary>
	public partial class AssetBundleManifest : Object
	{
		public string[] GetAllDependencies(string assetBundleName)
		{
			return new string[0];
		}

		public Hash128 GetAssetBundleHash(string assetBundleName)
		{
			return default(Hash128);
		}

		public string[] GetAllAssetBundles()
		{
			return new string[0];
		}
	}

	public partial struct Hash128 : IEquatable<Hash128>
	{
		readonly string _value;

		Hash128(string value)
		{
			_value = value;
		}

		public bool isValid
		{
			get { return !string.IsNullOrEmpty(_value); }
		}

		public static Hash128 Parse(string hashString)
		{
			return new Hash128(hashString);
		}

		public bool Equals(Hash128 other)
		{
			return (_value ?? "") == (other._value ?? "");
		}

		public override bool Equals(object obj)
		{
			return obj is Hash128 && Equals((Hash128)obj);
		}

		public override int GetHashCode()
		{
			return (_value ?? "").GetHashCode();
		}

		public override string ToString()
		{
			return _value ?? "00000000000000000000000000000000";
		}

		public static bool operator ==(Hash128 a, Hash128 b) { return a.Equals(b); }
		public static bool operator !=(Hash128 a, Hash128 b) { return !a.Equals(b); }
	}

	public partial class TextAsset : Object
	{
		readonly byte[] _bytes;

		public TextAsset(string text) : this(System.Text.Encoding.UTF8.GetBytes(text ?? ""))
		{
		}

		/// <summary>Not an engine member.</summary>
		public TextAsset(byte[] bytes)
		{
			_bytes = bytes ?? new byte[0];
		}

		public byte[] bytes
		{
			get { return _bytes; }
		}

		public string text
		{
			get { return System.Text.Encoding.UTF8.GetString(_bytes); }
		}
	}
}
