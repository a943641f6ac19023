/*
 * Or starts an empty Criteria, adds criterion through And and then other through Or; Not wraps
 * criterion in a NotCriterion.
 */
namespace Belsavel.Core
{
	public static class CriterionExtensions
	{
		public static Criteria<T> Or<T>(this ICriterion<T> criterion, ICriterion<T> other)
		{
			return new Criteria<T>().And(criterion).Or(other);
		}

		public static ICriterion<T> Not<T>(this ICriterion<T> criterion)
		{
			return new NotCriterion<T>(criterion);
		}
	}
}
