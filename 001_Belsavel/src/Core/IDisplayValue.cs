namespace Belsavel.Core {
/// <summary>
/// An interface for typed values that need to be displayed differently than their actual recorded value.
/// </summary>
public interface IDisplayValue<T> {
	/// <summary>
	/// The event carries a bool.
	/// </summary>
	S8Event<bool> OnValueChanged { get; set; }
	T GetActualValue ();
	T GetDisplayValue ();
	void Cleanup ();
	/// <summary>
	/// ClearAdjustment drops the display offset so the display value can return to the actual
	/// value.
	/// </summary>
	void ClearAdjustment ();
	void AdjustDisplayValue (T adjustment);
}

}
