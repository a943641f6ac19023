using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.OrderBoard
{
	/// <summary>
	/// Map message from int to ActiveOrdersDictionaryMessage. The game reads and writes data; the type
	/// model writes keys (field 1) and values (field 2), which the two hooks fill from data and back.
	/// </summary>
	public class UserActiveOrdersPerBoardDictionaryMessage : ProtobufMessage
	{
		public int[] keys = new int[0];
		public ActiveOrdersDictionaryMessage[] values = new ActiveOrdersDictionaryMessage[0];
		public Dictionary<int, ActiveOrdersDictionaryMessage> data = new Dictionary<int, ActiveOrdersDictionaryMessage>();

		/// <summary>
		/// Called by the type model before writing: keys and values become the entries of data,
		/// in its enumeration order.
		/// Entries with a null value are left out, since the wire cannot carry a null.
		/// </summary>
		public void BeforeProtbufSerialize()
		{
			if (data == null)
			{
				return;
			}
			List<int> keyList = new List<int>(data.Count);
			List<ActiveOrdersDictionaryMessage> valueList = new List<ActiveOrdersDictionaryMessage>(data.Count);
			foreach (KeyValuePair<int, ActiveOrdersDictionaryMessage> pair in data)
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
		/// Called by the type model after reading: data is rebuilt from keys and values, pairing
		/// them by position. A key without a value is dropped, and a repeated key keeps its last value.
		/// </summary>
		public void AfterProtobufDeserialize()
		{
			data = new Dictionary<int, ActiveOrdersDictionaryMessage>();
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
