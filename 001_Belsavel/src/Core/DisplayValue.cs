using System;

namespace Belsavel.Core
{
	/// <summary>
	/// A value shown to the player that may run apart from the recorded one for a while: the
	/// display value is the actual value (read through the getter) plus an adjustment. The change
	/// hook (adder/remover) tells it when the actual value changes; OnValueChanged then fires with
	/// true, and with false when only the adjustment changed.
	/// </summary>
	public class DisplayValue<T> : IDisplayValue<T>
	{
		private readonly Func<T> _getter;
		private readonly Func<T, T, T> _add;
		private readonly Action<Action> _remover;
		private T _adjustment;

		public DisplayValue(Func<T> getter, Func<T, T, T> add, Action<Action> adder, Action<Action> remover)
		{
			_getter = getter;
			_add = add;
			_remover = remover;
			OnValueChanged = new S8Event<bool>();
			adder(HandleActualValueChanged);
		}

		public S8Event<bool> OnValueChanged { get; set; }

		public T GetActualValue()
		{
			return _getter();
		}

		public T GetDisplayValue()
		{
			return _add(_getter(), _adjustment);
		}

		/// <summary>
		/// Stops following the actual value.
		/// </summary>
		public void Cleanup()
		{
			_remover(HandleActualValueChanged);
		}

		public void ClearAdjustment()
		{
			_adjustment = default(T);
			OnValueChanged.Invoke(false);
		}

		public void AdjustDisplayValue(T adjustment)
		{
			_adjustment = _add(_adjustment, adjustment);
			OnValueChanged.Invoke(false);
		}

		private void HandleActualValueChanged()
		{
			OnValueChanged.Invoke(true);
		}
	}
}
