using System;
using System.Collections.Generic;

namespace Belsavel.Core
{
	/// <summary>
	/// A dictionary the inspector can edit: subclass it with the type arguments fixed.
	/// </summary>
	[Serializable]
	public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
	{
	}
}
