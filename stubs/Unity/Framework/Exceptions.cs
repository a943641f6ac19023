// Stand-in for the Unity engine's script exceptions.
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

	public partial class UnassignedReferenceException : Exception
	{
		public UnassignedReferenceException(string message) : base(message)
		{
		}
	}
}
