namespace Belsavel.Quests
{
	/// <summary>
	/// When a quest task tells the server of its progress: on every change, or once it completes.
	/// </summary>
	public enum SendQTChangeEventMode
	{
		AlwaysSend,
		SendOnCompletion,
	}
}
