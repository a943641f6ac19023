namespace Belsavel.Core
{
	/// <summary>
	/// Applies hooks in insertion order, each receiving the previous hook's output; for example +5
	/// and then x2 on 10 gives 30.
	/// </summary>
	public class HookList<TObject, TProperty>
	{
		protected System.Collections.Generic.List<IHook<TObject, TProperty>> _hooks = new System.Collections.Generic.List<IHook<TObject, TProperty>>();

		public void AddHook(IHook<TObject, TProperty> hook)
		{
			_hooks.Add(hook);
		}

		public virtual TProperty Apply(TObject target, TProperty baseValue)
		{
			for (int i = 0; i < _hooks.Count; i++)
				baseValue = _hooks[i].GetValue(target, baseValue);
			return baseValue;
		}
	}

	/// <summary>
	/// Returns the input unchanged.
	/// </summary>
	public class NullHook<TObject, TProperty> : IHook<TObject, TProperty>
	{
		public TProperty GetValue(TObject target, TProperty baseValue)
		{
			return baseValue;
		}
	}

	/// <summary>
	/// Skips every registered hook; AddHook still stores them, but they are never run.
	/// </summary>
	public class NullHookList<TObject, TProperty> : HookList<TObject, TProperty>
	{
		public override TProperty Apply(TObject target, TProperty baseValue)
		{
			return baseValue;
		}

	}

	/// <summary>
	/// A hook list which sums the difference of each output with the base value.
	/// This is useful in cases where near duplicate mixins are adding the same additive increases (such as experience) which would be duplicated if they applied sequentially.
	/// </summary>
	/// <typeparam name="TObject">The type of object the mixins will be hooked into</typeparam>
	/// <typeparam name="TProperty">The primitive type of the hook</typeparam>
	public abstract class SummatedHookList<TObject, TProperty> : HookList<TObject, TProperty>
	{
		protected abstract TProperty Sum(TProperty a, TProperty b);
		protected abstract TProperty Subtract(TProperty a, TProperty b);

		/// <summary>
		/// Each hook sees the original base, and the changes are added up. For example, with base
		/// 10 and two hooks that each return 15, the result is 10 + 5 + 5 = 20 rather than 20
		/// chained to 25. No hooks return the base unchanged.
		/// </summary>
		public override TProperty Apply(TObject target, TProperty baseValue)
		{
			TProperty result = default(TProperty);
			for (int i = 0; i < _hooks.Count; i++)
			{
				var newValue = _hooks[i].GetValue(target, baseValue);
				var delta = Subtract(newValue, baseValue);
				result = Sum(result, delta);
			}
			return Sum(baseValue, result);
		}
	}

	public class SummatedIntHookList<TObject> : SummatedHookList<TObject, int>
	{
		/// <summary>
		/// Integer arithmetic here wraps on overflow unless checked arithmetic is on.
		/// </summary>
		protected override int Sum(int a, int b) { return a + b; }
		protected override int Subtract(int a, int b) { return a - b; }
	}
	public class SummatedLongHookList<TObject> : SummatedHookList<TObject, long>
	{
		protected override long Sum(long a, long b) { return a + b; }
		protected override long Subtract(long a, long b) { return a - b; }
	}
	public class SummatedFloatHookList<TObject> : SummatedHookList<TObject, float>
	{
		protected override float Sum(float a, float b) { return a + b; }
		protected override float Subtract(float a, float b) { return a - b; }
	}
}
