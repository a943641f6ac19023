using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Market
{
	public class CategorySlotDictionaryMessage : ProtobufMessage
	{
		public int[] keys;
		public CategorySlotMessage[] values;

		/// <summary>
		/// The map itself; keys and values only carry it over the wire.
		/// </summary>
		public Dictionary<int, CategorySlotMessage> data = new Dictionary<int, CategorySlotMessage>();

		public void BeforeProtbufSerialize()
		{
			if (data == null)
			{
				keys = null;
				values = null;
				return;
			}
			keys = new int[data.Count];
			values = new CategorySlotMessage[data.Count];
			data.Keys.CopyTo(keys, 0);
			data.Values.CopyTo(values, 0);
		}

		public void AfterProtobufDeserialize()
		{
			data = new Dictionary<int, CategorySlotMessage>();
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
