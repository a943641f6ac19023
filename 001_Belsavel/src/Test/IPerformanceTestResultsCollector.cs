/*
 * Collects performance test results: graphics and memory measurements through prepare and end
 * calls that take a tracker and caption, per-case results, and dialog show times in milliseconds,
 * plus a completion call taking an API request observer.
 */
using Belsavel.Core.API;
using Belsavel.PerformanceTracking;

namespace Belsavel.Test
{
    public interface IPerformanceTestResultsCollector
    {
        void PrepareGraphicsAndMemoryTestWithCaption(PerformanceTracker perfTracker, string caption);
        void EndGraphicsAndMemoryTestWithStatesAndCaption(PerformanceTracker perfTracker, string caption, string testCaseId);
        void AddTestCaseResults(PerformanceTestResultsMessage testCaseResults);
        void AddDialogShowTimeResults(string dialogName, float showTimeMs);
        void CompleteTestRun(IAPIRequestObserver requestDelegate);
        void MakeTestMessage(TestDataMode testDataMode);
    }
}
