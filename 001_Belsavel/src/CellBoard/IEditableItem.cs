/*
 * Actions available on an item while it is edited on the board: storing, rotating, selling and
 * selling from storage each have a matching Can query.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.MeshMerge;

namespace Belsavel.CellBoard {
public interface IEditableItem {
	Transform ObjectTransform { get; }
	int ItemId { get; }
	bool CanStoreEditableItem ();
	bool StoreEditableItem ();
	bool CanRotateEditableItem ();
	void RotateEditableItem ();
	bool CanSellEditableItem ();
	void SellEditableItem ();
	bool CanSellItemFromStorage ();
	void SellItemFromStorage ();
	/// <summary>
	/// Placement, add and removal state, plus committing or resetting the item's position and
	/// exposing its mesh merge controller.
	/// </summary>
	bool IsItemPlacementValid ();
	bool IsPlacedInWorld ();
	bool AddItem();
	void RemoveItem ();
	bool IsItemRemoved ();
	bool CommitPosition ();
	void ResetPosition ();
	MeshMergeControllerBase MeshMergeController { get; }
}

}
