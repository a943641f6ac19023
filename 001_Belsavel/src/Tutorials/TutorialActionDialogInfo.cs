namespace Belsavel.Tutorials
{
	/// <summary>
	/// The dialog part of a dialog action: the action may end once its dialog has been shown and
	/// then dismissed (a view controller that clears its shown flag on dismissal counts as shown).
	/// </summary>
	public class TutorialActionDialogInfo : ITutorialActionInfo
	{
		private readonly ITutorialActionDialogDataSource _dataSource;
		private bool _wasShown;

		public TutorialActionDialogInfo(TutorialActionMessage message, ITutorialActionDialogDataSource dataSource)
		{
			_dataSource = dataSource;
			LoadFromMessage(message);
		}

		/// <summary>
		/// The texts of the dialog are read by the action that shows it; the exit rule needs none.
		/// </summary>
		public void LoadFromMessage(TutorialActionMessage message)
		{
		}

		public bool IsExitConditionMet()
		{
			_wasShown |= _dataSource.IsViewShown;
			return _wasShown && _dataSource.IsViewDismissed;
		}
	}
}
