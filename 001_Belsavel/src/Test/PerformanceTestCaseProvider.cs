/*
 * Declares a provider of performance test cases, each a factory returning an IEnumerator, together
 * with the results collector and configurator it uses, login handling, and a test user id per data
 * mode.
 */
using System.Collections.Generic;

using Belsavel.Core;

namespace Belsavel.Test
{
    public interface IPerformanceTestCaseProvider
    {
        List<System.Func<System.Collections.IEnumerator>> GetTestCases();
        bool HandleLoginSuccessResponse(TestDataMode testDataMode);
        IPerformanceTestResultsCollector ResultsCollector { get; set; }
        IPerformanceTestConfigurator TestConfigurator { get; set; }
        string GetTestUserIdentifier(TestDataMode testDataMode);
    }

    public interface IPerformanceTestConfigurator
    {
        float FPSTrackingSeconds { get; }
    }
}
