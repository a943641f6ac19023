// Stand-ins for engine namespaces the game names in using directives without calling into them
// (UnityEngine.Assertions, UnityEngine.Networking, UnityEngine.Serialization): each holds the one
// engine type that gives it a being.
using System;

namespace UnityEngine.Assertions
{
	public static partial class Assert
	{
	}
}

namespace UnityEngine.Networking
{
	public partial class UnityWebRequest
	{
	}
}

namespace UnityEngine.Serialization
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public partial class FormerlySerializedAsAttribute : Attribute
	{
		public FormerlySerializedAsAttribute(string oldName)
		{
		}
	}
}
