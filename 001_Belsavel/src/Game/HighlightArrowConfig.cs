using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Game
{
	/// <summary>
	/// Where a tutorial highlight arrow sits: the side of the target it points from, the target,
	/// and the offsets its follower keeps.
	/// </summary>
	public class HighlightArrowConfig
	{
		public Direction OffsetDirection;
		public Transform TargetTransform;
		public Vector3 UISpaceOffset;
		public Vector3 WorldSpaceOffset;
		public bool DestroyIfTargetLost;
	}
}
