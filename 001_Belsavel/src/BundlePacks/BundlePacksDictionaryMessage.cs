using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.BundlePacks
{
	public class BundlePacksDictionaryMessage : ProtobufMessage
	{
		public int[] keys;
		public BundlePackMessage[] values;

		/// <summary>
		/// The map itself; keys and values only carry it over the wire.
		/// </summary>
		public Dictionary<int, BundlePackMessage> data = new Dictionary<int, BundlePackMessage>();

		public void BeforeProtbufSerialize()
		{
			if (data == null)
			{
				keys = null;
				values = null;
				return;
			}
			keys = new int[data.Count];
			values = new BundlePackMessage[data.Count];
			data.Keys.CopyTo(keys, 0);
			data.Values.CopyTo(values, 0);
		}

		public void AfterProtobufDeserialize()
		{
			data = new Dictionary<int, BundlePackMessage>();
			if (keys == null || values == null)
			{
				return;
			}
			int count = keys.Length < values.Length ? keys.Length : values.Length;
			for (int i = 0; i < count; i++)
			{
				data[keys[i]] = values[i];
			}
		}
	}
}
