using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	/// <summary>
	/// Localised strings by key.
	/// </summary>
	public class AppStringsMessage : ProtobufMessage
	{
		public string[] keys;
		public string[] values;

		public Dictionary<string, string> data = new Dictionary<string, string>();

		/// <summary>
		/// Fills keys and values from data; the type model calls it before writing.
		/// </summary>
		public void BeforeProtbufSerialize()
		{
			if (data == null)
				return;
			keys = new string[data.Count];
			values = new string[data.Count];
			int i = 0;
			foreach (KeyValuePair<string, string> pair in data)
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
			data = new Dictionary<string, string>();
			if (keys == null || values == null)
				return;
			int count = Math.Min(keys.Length, values.Length);
			for (int i = 0; i < count; i++)
				data[keys[i]] = values[i];
		}
	}
}
