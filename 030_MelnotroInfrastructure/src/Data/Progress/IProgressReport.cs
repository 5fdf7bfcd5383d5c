using System;
using System.Collections.Generic;

namespace Melnotro.Infrastructure.Data.Progress
{
    /// <summary>
    /// Read side of a progress: percent, status and its stages.
    /// </summary>
    public interface IProgressReport
    {
        string Name { get; }

        /// <summary>Last reported percent, 0..100.</summary>
        double Progress { get; }

        /// <summary>Percent shown to the user: with stages, their weighted mean.</summary>
        double InterpolatedProgress { get; }

        double Weight { get; }

        DateTime? StartTime { get; }

        ProgressStatus Status { get; }

        DateTime StatusTime { get; }

        Exception Error { get; }

        bool UpdateProgressByStages { get; }

        /// <summary>The stages; lock on this collection while reading it.</summary>
        IReadOnlyCollection<IProgressReport> Stages { get; }

        bool CanCancel { get; }

        void Cancel();

        event EventHandler ProgressChanged;
    }
}
