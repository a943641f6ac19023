/*
 * An event system handler, reachable through Unity's ExecuteEvents, that is told when the prefab
 * editor's animation mode changes.
 */
using UnityEngine.EventSystems;

namespace Belsavel.Core.Prefabs
{
	public interface IPrefabEditorAnimationModeChangedHandler : IEventSystemHandler
	{
		void OnAnimationModeChanged();
	}
}
