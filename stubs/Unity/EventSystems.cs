// Stand-in for UnityEngine.EventSystems (the Unity engine): the event system, event data, the
// handler interfaces and UIBehaviour, the base of the UI components.
namespace UnityEngine.EventSystems
{
	public partial interface IEventSystemHandler
	{
	}

	public partial class EventSystem : UIBehaviour
	{
	}

	public partial class BaseEventData
	{
		public BaseEventData(EventSystem eventSystem)
		{
		}
	}

	public partial class PointerEventData : BaseEventData
	{
		public PointerEventData(EventSystem eventSystem) : base(eventSystem)
		{
		}

		public Vector2 position { get; set; }
	}

	/// <summary>The base of the UI components: a MonoBehaviour with the UI's lifecycle hooks.</summary>
	public abstract partial class UIBehaviour : MonoBehaviour
	{
		public virtual bool IsActive()
		{
			return isActiveAndEnabled;
		}
	}
}
