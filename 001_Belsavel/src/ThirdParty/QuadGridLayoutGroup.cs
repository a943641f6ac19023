using System;
using UnityEngine;

namespace Belsavel.ThirdParty
{
	/// <summary>
	/// Lays its children out in world space as a grid of equal cells, row by row from the top
	/// left, centred on itself, and tells when it has laid them out again.
	/// </summary>
	public class QuadGridLayoutGroup : MonoBehaviour
	{
		[SerializeField] Vector2 _cellSize = Vector2.one;
		[SerializeField] Vector2 _spacing = Vector2.zero;

		int _rows = 1;
		int _columns = 1;
		int _laidOutChildCount = -1;

		public event Action OnLayoutChanged = delegate { };

		public void SetGridSize(int rows, int columns)
		{
			_rows = Mathf.Max(1, rows);
			_columns = Mathf.Max(1, columns);
			Layout();
		}

		// Children added after the grid was set (pooled cards) are placed on the next frame.
		void LateUpdate()
		{
			if (transform.childCount != _laidOutChildCount)
			{
				Layout();
			}
		}

		void Layout()
		{
			float stepX = _cellSize.x + _spacing.x;
			float stepY = _cellSize.y + _spacing.y;
			int count = transform.childCount;
			for (int i = 0; i < count; i++)
			{
				int column = i % _columns;
				int row = (i / _columns) % _rows;
				float x = (column - (_columns - 1) * 0.5f) * stepX;
				float y = ((_rows - 1) * 0.5f - row) * stepY;
				transform.GetChild(i).localPosition = new Vector3(x, y, 0f);
			}
			_laidOutChildCount = count;
			OnLayoutChanged();
		}
	}
}
