namespace Belsavel.Core
{
	/// <summary>
	/// Met when the criterion it wraps is not.
	/// </summary>
	public class NotCriterion<T> : ICriterion<T>
	{
		private readonly ICriterion<T> _criterion;

		public NotCriterion(ICriterion<T> criterion)
		{
			_criterion = criterion;
		}

		public bool IsCriterionMet(T entity)
		{
			return !_criterion.IsCriterionMet(entity);
		}
	}
}
