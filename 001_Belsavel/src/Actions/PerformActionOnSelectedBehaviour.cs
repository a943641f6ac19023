/*
 * Executes the assigned IGameAction on managed selection and undoes it on deselection. With no
 * action assigned, both do nothing, and IsActive reports the component's enabled flag.
 */
namespace Belsavel.Actions
{
	using UnityEngine;
	using Belsavel.InputHandling;
	using Belsavel.Actions;
	using Belsavel.UI;
	using Belsavel.Core;
	
	public class PerformActionOnSelectedBehaviour : MonoBehaviour, ISelectionSubscriber
{
	public IGameAction Action
	{
		private get; 
		set;
	}

	public void OnManagedSelection()
	{
		if (Action != null)
		{
			Action.Execute();
		}
	}

	public void OnManagedDeselection()
	{
		if (Action != null)
		{
			Action.Undo();
		}
	}

	public bool IsActive()
	{
		return enabled;
	}

}
}
