using System;

namespace Melnotro.Infrastructure.Data.Progress
{
    /// <summary>
    /// Progress sink handed to a running task: it reports percent (0..100) and can split the work
    /// into weighted stages, each with its own sink.
    /// </summary>
    public interface IProgress : IProgress<double>
    {
        IProgress AddStage(string name, double weight = 1);
    }
}
