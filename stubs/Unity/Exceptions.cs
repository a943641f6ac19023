// Stand-in for UnityEngine.MissingComponentException and MissingReferenceException (the Unity
// engine): the script exceptions that the framework throws.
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
