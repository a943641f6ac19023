/*
 * Loads gate progress by source id, or creates new progress for one.
 */
namespace Belsavel.Gate
{
	public interface IGateProgressDictionary
	{
		IGateProgress LoadBySourceId(int sourceId);
		IGateProgress CreateNewGateProgressForSourceId(int sourceId);
	}
}
