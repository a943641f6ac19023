/*
 * Selection contracts: a mode name, a subscriber told of managed select and deselect with an
 * active check, and a subtype told the old and new selection before it changes.
 */
using UnityEngine;

namespace Belsavel.InputHandling {
	public interface ISelectionMode {
		string SelectionMode { get; }
	}
	public interface ISelectionSubscriber {
		void OnManagedSelection();
		void OnManagedDeselection();
        bool IsActive();
	}

	public interface ISelectionChangedSubscriber : ISelectionSubscriber {
		void OnManagedSelectionWillChange (GameObject oldSelection, GameObject newSelection);
	}
}
