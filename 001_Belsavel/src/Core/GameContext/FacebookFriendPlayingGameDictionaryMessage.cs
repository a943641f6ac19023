using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	public class FacebookFriendPlayingGameDictionaryMessage : ProtobufMessage
	{
		public string[] keys;
		public FacebookFriendPlayingGameMessage[] values;

		public Dictionary<string, FacebookFriendPlayingGameMessage> data = new Dictionary<string, FacebookFriendPlayingGameMessage>();

		/// <summary>
		/// Fills keys and values from data; the type model calls it before writing.
		/// </summary>
		public void BeforeProtbufSerialize()
		{
			if (data == null)
				return;
			keys = new string[data.Count];
			values = new FacebookFriendPlayingGameMessage[data.Count];
			int i = 0;
			foreach (KeyValuePair<string, FacebookFriendPlayingGameMessage> pair in data)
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
			data = new Dictionary<string, FacebookFriendPlayingGameMessage>();
			if (keys == null || values == null)
				return;
			int count = Math.Min(keys.Length, values.Length);
			for (int i = 0; i < count; i++)
				data[keys[i]] = values[i];
		}
	}
}
