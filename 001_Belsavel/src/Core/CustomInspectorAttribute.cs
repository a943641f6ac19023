using System;

namespace Belsavel.Core
{
	/// <summary>
	/// Gives a component the inspector that draws its MakeInspectorButton methods.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class CustomInspectorAttribute : Attribute
	{
	}
}
