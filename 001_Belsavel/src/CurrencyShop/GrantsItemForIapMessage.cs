using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.CurrencyShop
{
	public class GrantsItemForIapMessage : ProtobufMessage
	{
		public string[] keys;
		public int[] values;

		/// <summary>
		/// The map itself; keys and values only carry it over the wire.
		/// </summary>
		public Dictionary<string, int> data = new Dictionary<string, int>();

		public void BeforeProtbufSerialize()
		{
			if (data == null)
			{
				keys = null;
				values = null;
				return;
			}
			keys = new string[data.Count];
			values = new int[data.Count];
			data.Keys.CopyTo(keys, 0);
			data.Values.CopyTo(values, 0);
		}

		public void AfterProtobufDeserialize()
		{
			data = new Dictionary<string, int>();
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
