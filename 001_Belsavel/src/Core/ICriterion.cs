/*
 * A test of whether an entity of type T meets one criterion.
 */
namespace Belsavel.Core {

public interface ICriterion<T> {
	bool IsCriterionMet (T entity);
}

}
