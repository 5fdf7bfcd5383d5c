using System;
using System.Collections.Generic;

namespace Melnotro.Infrastructure.Diagnostics.Profiling
{
    /// <summary>
    /// Measures named, nested sections of code.
    /// </summary>
    public interface ITimeProfiler
    {
        string Name { get; }

        ITimeProfilerSection CurrentSection { get; }

        ITimeProfilerSection BeginSection(string name, ITimeProfilerSection parentSection = null);

        void EndSection(ITimeProfilerSection section);

        ITimeProfilerReport Report { get; }
    }

    /// <summary>
    /// One measured section; disposing it ends the section.
    /// </summary>
    public interface ITimeProfilerSection : IDisposable
    {
        ITimeProfiler Profiler { get; }

        string Name { get; }

        ITimeProfilerSection Parent { get; }

        int Level { get; }

        int ThreadId { get; }

        int StopThreadId { get; }

        TimeSpan Elapsed { get; }
    }

    /// <summary>
    /// The sections a profiler has measured.
    /// </summary>
    public interface ITimeProfilerReport
    {
        ITimeProfiler Profiler { get; }

        IReadOnlyList<ITimeProfilerSection> Sections { get; }

        void Clear();

        string RenderToString();
    }
}
