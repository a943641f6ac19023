using System.Collections.Generic;
using Belsavel.Core.Protobuf;

/// <summary>
/// Map message from int to IntArrayMessage. The game reads and writes data; the type model writes
/// keys (field 1) and values (field 2), which the two hooks fill from data and back.
/// </summary>
public class IntToIntArrayDictionaryMessage : ProtobufMessage
{
	public int[] keys = new int[0];
	public IntArrayMessage[] values = new IntArrayMessage[0];
	public Dictionary<int, IntArrayMessage> data = new Dictionary<int, IntArrayMessage>();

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
		List<IntArrayMessage> valueList = new List<IntArrayMessage>(data.Count);
		foreach (KeyValuePair<int, IntArrayMessage> pair in data)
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
		data = new Dictionary<int, IntArrayMessage>();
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
