using System.Collections.Generic;

namespace Belsavel.Core.Protobuf
{
	/// <summary>
	/// Base of the map messages. The game reads and writes data; the type model writes keys (field 1)
	/// and values (field 2), which the two hooks fill from data and back.
	/// </summary>
	public abstract class ProtobufMapMessage<K, V> : ProtobufMessage
	{
		public K[] keys = new K[0];
		public V[] values = new V[0];
		public Dictionary<K, V> data = new Dictionary<K, V>();

		/// <summary>
		/// Called by the type model before writing: keys and values become the entries of data, in
		/// its enumeration order. Entries with a null value are left out, since the wire cannot
		/// carry a null.
		/// </summary>
		public void BeforeProtbufSerialize()
		{
			if (data == null)
			{
				return;
			}
			List<K> keyList = new List<K>(data.Count);
			List<V> valueList = new List<V>(data.Count);
			foreach (KeyValuePair<K, V> pair in data)
			{
				if (pair.Value == null)
				{
					continue;
				}
				keyList.Add(pair.Key);
				valueList.Add(pair.Value);
			}
			keys = keyList.ToArray();
			values = valueList.ToArray();
		}

		/// <summary>
		/// Called by the type model after reading: data is rebuilt from keys and values, paired by
		/// position. A key without a value is dropped, and a repeated key keeps its last value.
		/// </summary>
		public void AfterProtobufDeserialize()
		{
			data = new Dictionary<K, V>();
			if (keys == null || values == null)
			{
				return;
			}
			int count = System.Math.Min(keys.Length, values.Length);
			for (int i = 0; i < count; i++)
			{
				data[keys[i]] = values[i];
			}
		}
	}
}
