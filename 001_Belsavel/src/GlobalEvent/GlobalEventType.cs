namespace Belsavel.GlobalEvent
{
	/// <summary>
	/// Whether a global event is scored per player or shared by a community (teams).
	/// </summary>
	public enum GlobalEventType
	{
		EventTypePersonal,
		EventTypeCommunity,
	}
}
