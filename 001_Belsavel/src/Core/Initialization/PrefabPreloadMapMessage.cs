using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.Initialization
{
	public class PrefabPreloadMapMessage : ProtobufMessage
	{
		public string[] keys;
		public PrefabPreloadInfoMessage[] values;

		public Dictionary<string, PrefabPreloadInfoMessage> data = new Dictionary<string, PrefabPreloadInfoMessage>();

		/// <summary>
		/// Fills keys and values from data; the type model calls it before writing.
		/// </summary>
		public void BeforeProtbufSerialize()
		{
			if (data == null)
				return;
			keys = new string[data.Count];
			values = new PrefabPreloadInfoMessage[data.Count];
			int i = 0;
			foreach (KeyValuePair<string, PrefabPreloadInfoMessage> pair in data)
			{
				keys[i] = pair.Key;
				values[i] = pair.Value;
				i++;
			}
		}

		/// <summary>
		/// Rebuilds data from keys and values; the type model calls it after reading. Extra keys or
		/// values without a partner are dropped.
		/// </summary>
		public void AfterProtobufDeserialize()
		{
			data = new Dictionary<string, PrefabPreloadInfoMessage>();
			if (keys == null || values == null)
				return;
			int count = Math.Min(keys.Length, values.Length);
			for (int i = 0; i < count; i++)
				data[keys[i]] = values[i];
		}
	}
}
