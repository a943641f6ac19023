using UnityEngine;

namespace Belsavel.CellBoard
{
	/// <summary>
	/// One ground tile of the board.
	/// </summary>
	public class GroundBlock : MonoBehaviour
	{
	}
}
