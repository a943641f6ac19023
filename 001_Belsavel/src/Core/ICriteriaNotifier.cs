/*
 * Exposes whether its criteria are met, plus an event for updates to that state.
 */
namespace Belsavel.Core {

public interface ICriteriaNotifier {
	S8Event<ICriteriaNotifier> CriteriaIsMetUpdated { get; set; }
	bool IsCriteriaMet { get; }
}

}
