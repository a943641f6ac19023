// Stand-in for the Unity engine's Resources: assets are the files under the Resources folder
// (001_Belsavel/Resources, found from the working folder upwards, or the folder named by
// UNITY_RESOURCES_PATH), read through the same loaders as an asset bundle's files.
using System;
using System.IO;

namespace UnityEngine
{
	public static partial class Resources
	{
		static AssetBundle _folder;

		static AssetBundle Folder
		{
			get
			{
				if (_folder == null)
					_folder = new AssetBundle(FindRoot());
				return _folder;
			}
		}

		static string FindRoot()
		{
			string env = Environment.GetEnvironmentVariable("UNITY_RESOURCES_PATH");
			if (!string.IsNullOrEmpty(env))
				return env;
			for (string dir = Directory.GetCurrentDirectory(); dir != null; dir = Path.GetDirectoryName(dir))
			{
				string candidate = Path.Combine(dir, "001_Belsavel", "Resources");
				if (Directory.Exists(candidate))
					return candidate;
			}
			return null;
		}

		public static Object Load(string path)
		{
			return Folder.LoadAsset(path, typeof(Object));
		}

		public static T Load<T>(string path) where T : Object
		{
			return Folder.LoadAsset(path, typeof(T)) as T;
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			return Folder.LoadAsset(path, systemTypeInstance);
		}

		public static ResourceRequest LoadAsync(string path)
		{
			return new ResourceRequest(Load(path));
		}

		public static ResourceRequest LoadAsync(string path, Type type)
		{
			return new ResourceRequest(Load(path, type));
		}

		public static ResourceRequest LoadAsync<T>(string path) where T : Object
		{
			return new ResourceRequest(Load<T>(path));
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			var op = new AsyncOperation();
			op.Complete();
			return op;
		}
	}

	public partial class ResourceRequest : AsyncOperation
	{
		internal ResourceRequest(Object asset)
		{
			this.asset = asset;
			Complete();
		}

		public Object asset { get; private set; }
	}
}
