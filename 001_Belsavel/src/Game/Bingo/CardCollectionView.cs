using Belsavel.ThirdParty;
using UnityEngine;

namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// The object the shown cards hang from, laid out in a grid of the page's rows and columns.
	/// </summary>
	[RequireComponent(typeof(QuadGridLayoutGroup))]
	public class CardCollectionView : MonoBehaviour
	{
		public QuadGridLayoutGroup Layout { get { return GetComponent<QuadGridLayoutGroup>(); } }

		public GameObject Container { get { return gameObject; } }

		public void SetVisibility(bool visible)
		{
			gameObject.SetActive(visible);
		}

		public void Configure(int rows, int columns)
		{
			Layout.SetGridSize(rows, columns);
		}
	}
}
