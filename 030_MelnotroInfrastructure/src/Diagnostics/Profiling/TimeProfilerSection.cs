/*
 * One timed section of a profiler, holding its name, its parent and nesting depth, the thread that
 * created it and the thread that stopped it. A Stopwatch measures the time under a private lock,
 * so Elapsed can be read from other threads while Start and Stop run. Disposing the section hands
 * it back to its profiler's EndSection.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace Melnotro.Infrastructure.Diagnostics.Profiling
{
    class TimeProfilerSection : ITimeProfilerSection, IDisposable
    {
        private readonly Stopwatch stopwatch;
        private readonly object publicLock = new object();

        public TimeProfilerSection(ITimeProfiler profiler, string name, TimeProfilerSection parent)
        {
            this.Profiler = profiler;
            this.Name = name;
            this.ThreadId = Thread.CurrentThread.ManagedThreadId;
            this.Parent = parent;
            // Roots are level 0 and each child is one level deeper; the report indents names by
            // this level.
            this.Level = parent != null ? parent.Level + 1 : 0;
            this.stopwatch = new Stopwatch();
        }

        public ITimeProfiler Profiler { get; }
        public string Name { get; }

        public int ThreadId { get; }

        public int StopThreadId { get; private set; }

        #region Parent/Nesting member members

        public TimeProfilerSection Parent { get; }
        public int Level { get; }

        ITimeProfilerSection ITimeProfilerSection.Parent
        {
            get
            {
                return Parent;
            }
        }

        #endregion

        #region Timing members

        public TimeSpan Elapsed
        {
            get
            {
                lock (publicLock)
                {
                    // Reading while the section runs returns the time so far.
                    return stopwatch.Elapsed;
                }
            }
        }

        public void Start()
        {
            lock (publicLock)
            {
                stopwatch.Start();
            }
        }

        public void Stop()
        {
            lock (publicLock)
            {
                stopwatch.Stop();
                // Records which thread ended the section, which can differ from ThreadId.
                StopThreadId = Thread.CurrentThread.ManagedThreadId;
            }
        }

        #endregion

        public void Dispose()
        {
            Profiler.EndSection(this);
        }
    }
}
