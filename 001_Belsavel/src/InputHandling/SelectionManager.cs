using UnityEngine;

namespace Belsavel.InputHandling
{
	/// <summary>
	/// Holds the one selected object of the scene; deselecting tells its selection subscribers.
	/// </summary>
	public class SelectionManager : Singleton<SelectionManager>
	{
		GameObject _selection;

		public void Deselect()
		{
			GameObject oldSelection = _selection;
			_selection = null;
			if (oldSelection == null)
			{
				return;
			}
			foreach (ISelectionSubscriber subscriber in oldSelection.GetComponents<ISelectionSubscriber>())
			{
				subscriber.OnManagedDeselection();
			}
		}
	}
}
