using System;

namespace Belsavel.Core
{
	/// <summary>
	/// Marks a serialized reference that may be left empty in the inspector.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class OptionalAttribute : Attribute
	{
	}
}
