using System;

namespace Belsavel.Core
{
	/// <summary>
	/// Lets the editor open the source of the method a serialized field names.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Method)]
	public class OpenableMethodAttribute : Attribute
	{
	}
}
