using System;
using UnityEngine;

namespace Belsavel.LorreNo
{
	/// <summary>
	/// One layer picked in the inspector: its index, and the mask with only that layer.
	/// </summary>
	[Serializable]
	public class LayerMaskSingle
	{
		public int valueIndex;

		public int value
		{
			get { return 1 << valueIndex; }
		}
	}
}
