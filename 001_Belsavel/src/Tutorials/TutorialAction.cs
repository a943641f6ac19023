namespace Belsavel.Tutorials
{
	/// <summary>
	/// Base of the tutorial actions. An action that does not say otherwise is loaded at once and may
	/// end as soon as it has started; it runs without delay and is not reverted when it ends.
	/// </summary>
	public abstract class TutorialAction : ITutorialAction
	{
		public bool RevertsOnEnded { get; protected set; }

		public int DelayMs { get; protected set; }

		/// <summary>
		/// The message carries only the dialog info, which the dialog actions read themselves.
		/// </summary>
		public virtual void LoadFromMessage(TutorialActionMessage message)
		{
		}

		public abstract void OnActionStarted();

		public abstract void OnActionEnded();

		public virtual bool IsExitConditionMet()
		{
			return true;
		}

		public virtual bool IsFinishedLoading()
		{
			return true;
		}
	}
}
