// Stand-in for UnityEngine.Resources and ResourceRequest (the Unity engine). The assets are files in
// a folder: the one named by the UNITY_RESOURCES_PATH environment variable, else 001_Belsavel/Resources
// in the first folder, from the working folder up, that holds 001_Belsavel. A path names a file
// without its extension; AssetFiles says how each kind of file loads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static partial class Resources
	{
		static AssetFolder _folder;
		static string _folderPath;

		/// <summary>The folder the assets are read from (not an engine member).</summary>
		public static string path
		{
			get
			{
				string p = Environment.GetEnvironmentVariable("UNITY_RESOURCES_PATH");
				if (string.IsNullOrEmpty(p))
				{
					p = Path.Combine("001_Belsavel", "Resources");
					for (var dir = new DirectoryInfo(Directory.GetCurrentDirectory()); dir != null; dir = dir.Parent)
						if (Directory.Exists(Path.Combine(dir.FullName, "001_Belsavel")))
						{
							p = Path.Combine(dir.FullName, "001_Belsavel", "Resources");
							break;
						}
				}
				return Path.GetFullPath(p);
			}
		}

		static AssetFolder Folder
		{
			get
			{
				string p = path;
				if (_folder == null || _folderPath != p)
				{
					_folder = new AssetFolder(p);
					_folderPath = p;
				}
				return _folder;
			}
		}

		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			return Folder.Load(path, systemTypeInstance);
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}

		public static Object[] LoadAll(string path, Type systemTypeInstance)
		{
			return Folder.LoadAll(path, systemTypeInstance);
		}

		public static T[] LoadAll<T>(string path) where T : Object
		{
			return LoadAll(path, typeof(T)).OfType<T>().ToArray();
		}

		/// <summary>Loads at the next frame.</summary>
		public static ResourceRequest LoadAsync(string path)
		{
			return LoadAsync(path, typeof(Object));
		}

		public static ResourceRequest LoadAsync<T>(string path) where T : Object
		{
			return LoadAsync(path, typeof(T));
		}

		public static ResourceRequest LoadAsync(string path, Type type)
		{
			var request = new ResourceRequest();
			EngineLoop.NextFrame(() =>
			{
				request.asset = Load(path, type);
				request.Complete();
			});
			return request;
		}

		/// <summary>Every live object of the type: in the scene (active or not), the loaded prefabs and assets.</summary>
		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			var found = new List<Object>();
			foreach (GameObject go in EngineLoop.AllGameObjects())
			{
				if (go.isPrefabHolder)
					continue;
				if (type.IsInstanceOfType(go))
					found.Add(go);
				found.AddRange(go.components.Where(c => !c.destroyed && type.IsInstanceOfType(c)));
			}
			if (_folder != null)
				found.AddRange(_folder.Loaded().Where(o => !(o is GameObject) && type.IsInstanceOfType(o)));
			return found.ToArray();
		}

		/// <summary>Forgets the loaded assets that are not prefabs; a later Load reads them again.</summary>
		public static AsyncOperation UnloadUnusedAssets()
		{
			if (_folder != null)
				_folder.ForgetAssets();
			var op = new AsyncOperation();
			op.Complete();
			return op;
		}

		public static void UnloadAsset(Object assetToUnload)
		{
			if (_folder != null)
				_folder.Forget(assetToUnload);
		}
	}

	public partial class ResourceRequest : AsyncOperation
	{
		public Object asset { get; internal set; }
	}

	public sealed partial class GameObject
	{
		/// <summary>The hidden, inactive root that loaded prefabs hang from, out of the scene.</summary>
		internal bool isPrefabHolder;

		internal bool isPrefab
		{
			get { return transform.root.gameObject.isPrefabHolder; }
		}
	}
}
