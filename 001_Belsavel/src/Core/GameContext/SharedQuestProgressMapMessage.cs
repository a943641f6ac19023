using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	public class SharedQuestProgressMapMessage : ProtobufMessage
	{
		public int[] keys;
		public QuestProgressMessage[] values;

		public Dictionary<int, QuestProgressMessage> data = new Dictionary<int, QuestProgressMessage>();

		/// <summary>
		/// Fills keys and values from data; the type model calls it before writing.
		/// </summary>
		public void BeforeProtbufSerialize()
		{
			if (data == null)
				return;
			keys = new int[data.Count];
			values = new QuestProgressMessage[data.Count];
			int i = 0;
			foreach (KeyValuePair<int, QuestProgressMessage> pair in data)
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
			data = new Dictionary<int, QuestProgressMessage>();
			if (keys == null || values == null)
				return;
			int count = Math.Min(keys.Length, values.Length);
			for (int i = 0; i < count; i++)
				data[keys[i]] = values[i];
		}
	}
}
