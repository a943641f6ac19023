using System;

namespace Belsavel.Core
{
	/// <summary>
	/// Lets the editor open the class's source file from the inspector.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)]
	public class OpenableClassAttribute : Attribute
	{
	}
}
