namespace Belsavel.Core
{
	/// <summary>
	/// A static counter that goes back to its starting value when the scene changes.
	/// </summary>
	public class SceneChangeResettableInt : ISceneChangeResettable
	{
		readonly int _initialValue;

		public int Value { get; set; }

		public SceneChangeResettableInt(int initialValue)
		{
			_initialValue = initialValue;
			Value = initialValue;
		}

		public void ResetOnSceneChange()
		{
			Value = _initialValue;
		}
	}
}
