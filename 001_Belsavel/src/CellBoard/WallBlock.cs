using UnityEngine;

namespace Belsavel.CellBoard
{
	/// <summary>
	/// One wall tile of the board (decorations hang on it).
	/// </summary>
	public class WallBlock : MonoBehaviour
	{
	}
}
