/*
 * How several criteria combine: all must hold, or any one of them.
 */
namespace Belsavel.Core {

public enum CriteriaLogicalOperatorType {
	AND,
	OR,
}
}
