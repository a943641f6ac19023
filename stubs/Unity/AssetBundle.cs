// Stand-in for UnityEngine.AssetBundle, AssetBundleRequest and AssetBundleManifest (the Unity
// engine). A bundle is a folder (LoadFromFile) or a zip archive of one (LoadFromFile of a file,
// LoadFromMemory) holding the same kinds of files as Resources (see AssetFiles); assets are named by
// their file name without extension or their path in the bundle. A bundle's manifest is a file
// AssetBundleManifest.manifest: {"bundles": {"name": {"hash": "32 hex digits", "dependencies": [names]}}}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
	public partial class AssetBundle : Object
	{
		static readonly List<AssetBundle> _loaded = new List<AssetBundle>();
		AssetFolder _folder;

		AssetBundle(AssetFolder folder, string name)
		{
			_folder = folder;
			this.name = name;
			// A bundle loaded twice gives a second bundle here; Unity logs an error and returns
			// null.
			_loaded.Add(this);
		}

		public bool isStreamedSceneAssetBundle
		{
			// Always false here, even for a bundle of scenes, which Unity reports as true.
			get { return false; }
		}

		public static AssetBundle LoadFromFile(string path)
		{
			if (Directory.Exists(path))
				return new AssetBundle(new AssetFolder(Path.GetFullPath(path)), Path.GetFileName(path.TrimEnd('/', '\\')));
			return File.Exists(path) ? LoadFromMemory(File.ReadAllBytes(path), Path.GetFileName(path)) : null;
		}

		public static AssetBundle LoadFromMemory(byte[] binary)
		{
			return LoadFromMemory(binary, "");
		}

		static AssetBundle LoadFromMemory(byte[] binary, string name)
		{
			try
			{
				return new AssetBundle(new AssetFolder(binary), name);
			}
			catch (InvalidDataException)
			{
				Debug.LogError("Failed to read data for the AssetBundle '" + name + "'.");
				return null;
			}
		}

		public Object LoadAsset(string name)
		{
			return LoadAsset(name, typeof(Object));
		}

		public Object LoadAsset(string name, Type type)
		{
			if (type == typeof(AssetBundleManifest))
				return LoadManifest(name);
			return _folder.Load(name, type);
		}

		public T LoadAsset<T>(string name) where T : Object
		{
			return LoadAsset(name, typeof(T)) as T;
		}

		AssetBundleManifest LoadManifest(string name)
		{
			TextAsset text = _folder.Load(name, typeof(TextAsset)) as TextAsset;
			return text == null ? null : new AssetBundleManifest(JObject.Parse(text.text)) { name = name };
		}

		/// <summary>Finishes at the next frame.</summary>
		public AssetBundleRequest LoadAssetAsync(string name)
		{
			return LoadAssetAsync(name, typeof(Object));
		}

		public AssetBundleRequest LoadAssetAsync(string name, Type type)
		{
			return Later(() => new[] { LoadAsset(name, type) });
		}

		public Object[] LoadAllAssets()
		{
			return _folder.LoadAll("", typeof(Object));
		}

		public AssetBundleRequest LoadAllAssetsAsync()
		{
			return Later(LoadAllAssets);
		}

		static AssetBundleRequest Later(Func<Object[]> load)
		{
			var request = new AssetBundleRequest();
			EngineLoop.NextFrame(() =>
			{
				request.allAssets = load();
				request.Complete();
			});
			return request;
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			_loaded.Remove(this);
			if (unloadAllLoadedObjects)
				foreach (Object asset in _folder.Loaded())
					DestroyImmediate(asset);
			DestroyImmediate(this);
		}
	}

	public partial class AssetBundleRequest : AsyncOperation
	{
		public Object[] allAssets { get; internal set; } = new Object[0];

		public Object asset
		{
			get { return allAssets.Length > 0 ? allAssets[0] : null; }
		}
	}

	public partial class AssetBundleManifest : Object
	{
		readonly Dictionary<string, Hash128> _hashes = new Dictionary<string, Hash128>();
		readonly Dictionary<string, string[]> _dependencies = new Dictionary<string, string[]>();

		internal AssetBundleManifest(JObject json)
		{
			foreach (JProperty bundle in ((JObject)json["bundles"] ?? new JObject()).Properties())
			{
				_hashes[bundle.Name] = Hash128.Parse((string)bundle.Value["hash"] ?? "");
				_dependencies[bundle.Name] = (bundle.Value["dependencies"] ?? new JArray()).Select(d => (string)d).ToArray();
			}
		}

		public Hash128 GetAssetBundleHash(string assetBundleName)
		{
			Hash128 hash;
			return _hashes.TryGetValue(assetBundleName, out hash) ? hash : default(Hash128);
		}

		/// <summary>
		/// Private here, though public in Unity.
		/// </summary>
		string[] GetDirectDependencies(string assetBundleName)
		{
			string[] deps;
			return _dependencies.TryGetValue(assetBundleName, out deps) ? (string[])deps.Clone() : new string[0];
		}

		/// <summary>The dependencies and theirs, each once.</summary>
		public string[] GetAllDependencies(string assetBundleName)
		{
			var all = new List<string>();
			var todo = new Queue<string>(GetDirectDependencies(assetBundleName));
			while (todo.Count > 0)
			{
				string next = todo.Dequeue();
				if (next == assetBundleName || all.Contains(next))
					continue;
				all.Add(next);
				foreach (string d in GetDirectDependencies(next))
					todo.Enqueue(d);
			}
			return all.ToArray();
		}
	}
}
