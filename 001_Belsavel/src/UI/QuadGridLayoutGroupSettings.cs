using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// Cell size and spacing of a card's tile grid, kept as an asset so that objects moving over the
	/// grid (pathfinding characters) step by the same distance as the grid lays its tiles out.
	/// </summary>
	public class QuadGridLayoutGroupSettings : ScriptableObject
	{
		[SerializeField] Vector2 _cellSize = Vector2.one;
		[SerializeField] Vector2 _spacing = Vector2.zero;

		public Vector2 CellSize { get { return _cellSize; } }
		public Vector2 Spacing { get { return _spacing; } }
	}
}
