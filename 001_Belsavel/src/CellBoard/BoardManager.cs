using System;
using UnityEngine;

namespace Belsavel.CellBoard
{
	/// <summary>
	/// The displayed board. Tells listeners (the mesh baker) before it goes away.
	/// </summary>
	public class BoardManager : MonoBehaviour
	{
		public static event Action OnBoardWillDestroy;

		void OnDestroy()
		{
			if (OnBoardWillDestroy != null)
			{
				OnBoardWillDestroy();
			}
		}
	}
}
