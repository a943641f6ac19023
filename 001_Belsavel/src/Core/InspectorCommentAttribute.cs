using System;

namespace Belsavel.Core
{
	/// <summary>
	/// A note shown in the inspector above the field or component.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Class, AllowMultiple = true)]
	public class InspectorCommentAttribute : Attribute
	{
		public InspectorCommentAttribute(string comment)
		{
			Comment = comment;
		}

		public string Comment { get; private set; }
	}
}
