// Stand-in for the Unity engine's script exceptions that the framework throws (issue 5).
using System;

namespace UnityEngine
{
	public partial class MissingComponentException : Exception
	{
		public MissingComponentException(string message) : base(message)
		{
		}
	}

	public partial class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message)
		{
		}
	}
}
