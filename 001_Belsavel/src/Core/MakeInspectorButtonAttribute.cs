using System;

namespace Belsavel.Core
{
	/// <summary>
	/// Draws a button in the inspector that calls the method, labelled with the name given or the
	/// method's own.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class MakeInspectorButtonAttribute : Attribute
	{
		public MakeInspectorButtonAttribute()
		{
		}

		public MakeInspectorButtonAttribute(string label)
		{
			Label = label;
		}

		public string Label { get; private set; }
	}
}
