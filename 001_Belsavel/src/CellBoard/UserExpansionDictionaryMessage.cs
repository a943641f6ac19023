using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.CellBoard
{
	/// <summary>
	/// Map message from int to UserExpansionMessage. The game reads and writes data; the type model
	/// writes keys (field 1) and values (field 2), which the two hooks fill from data and back.
	/// </summary>
	public class UserExpansionDictionaryMessage : ProtobufMessage
	{
		public int[] keys = new int[0];
		public UserExpansionMessage[] values = new UserExpansionMessage[0];
		public Dictionary<int, UserExpansionMessage> data = new Dictionary<int, UserExpansionMessage>();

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
			List<UserExpansionMessage> valueList = new List<UserExpansionMessage>(data.Count);
			foreach (KeyValuePair<int, UserExpansionMessage> pair in data)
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
			data = new Dictionary<int, UserExpansionMessage>();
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
