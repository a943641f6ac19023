using System;
using System.IO;

namespace Belsavel.Core.Protobuf
{
	/// <summary>
	/// One message kept in a file at a path, saved and loaded through the type model.
	/// </summary>
	public class ProtobufCache<T> where T : class
	{
		readonly string _path;

		public ProtobufCache(string path)
		{
			_path = path;
		}

		public bool CacheExists()
		{
			return File.Exists(_path);
		}

		/// <summary>
		/// Null when there is no file or it cannot be read as a T.
		/// </summary>
		public T ReadFromCache()
		{
			if (!CacheExists())
				return null;

			try
			{
				return ProtobufMessage.Deserialize<T>(File.ReadAllBytes(_path));
			}
			catch (Exception)
			{
				return null;
			}
		}

		public void WriteToCache(T message)
		{
			File.WriteAllBytes(_path, ProtobufMessage.Serialize(message));
		}

		public void DeleteCache()
		{
			if (CacheExists())
				File.Delete(_path);
		}
	}
}
