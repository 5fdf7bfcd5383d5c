/*
 * Static facade over one shared TimeProfilerImpl named "Default", so code can time sections
 * without holding a profiler instance; every member forwards to Default.
 */
using System;

namespace Melnotro.Infrastructure.Diagnostics.Profiling
{
    public static class TimeProfiler
    {
        public static readonly ITimeProfiler Default = new TimeProfilerImpl("Default");

        public static ITimeProfilerSection BeginSection(string name)
        {
            return Default.BeginSection(name);
        }

        public static void EndSection(ITimeProfilerSection section)
        {
            Default.EndSection(section);
        }

        /// <summary>
        /// Disposing the returned section calls EndSection on Default, so the section can wrap a
        /// using block.
        /// </summary>
        public static IDisposable CreateSection(string name)
        {
            return BeginSection(name);
        }

        public static ITimeProfilerReport Report
        {
            get
            {
                return Default.Report;
            }
        }

        public static TimeSpan AutoReportInterval {
            get
            {
                // The cast relies on Default being a TimeProfilerImpl.
                return (Default as TimeProfilerImpl).AutoReportInterval;
            }
            set
            {
                (Default as TimeProfilerImpl).AutoReportInterval = value;
            }
        }
    }
}
