/*
 * Profiler that times named sections, nests them into a tree and records each one in a shared
 * report. Sections begun without an explicit parent are pushed on a stack and become children of
 * the section on top, and EndSection pops them again. The stack is shared by all threads, so a
 * section begun on one thread can nest under another thread's section. Every section is added to
 * the report in the order it was begun.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Melnotro.Infrastructure.Diagnostics.Profiling
{
    public class TimeProfilerImpl : ITimeProfiler
    {
        private readonly TimeProfilerReport report;
        private readonly Stack<TimeProfilerSection> sections = new Stack<TimeProfilerSection>();
        private Timer autoReportTimer = null;

        public TimeProfilerImpl(string name)
        {
            this.Name = name;
            report = new TimeProfilerReport(this);
        }

        public string Name { get; }

        #region ITimeProfiler members

        ITimeProfilerSection ITimeProfiler.CurrentSection
        {
            get
            {
                return Current;
            }
        }

        public ITimeProfilerSection BeginSection(string name, ITimeProfilerSection parentSection = null)
        {
            lock (sections)
            {
                TimeProfilerSection section;
                // A section with an explicit parent is not pushed, so it never becomes Current and
                // later sections do not nest under it.
                TimeProfilerSection parent = parentSection as TimeProfilerSection;
                if (parent != null)
                {
                    section = new TimeProfilerSection(this, name, parent);
                }
                else
                {
                    section = new TimeProfilerSection(this, name, Current);
                    sections.Push(section);
                }

                report.AddSection(section);
                section.Start();
                return section;
            }
        }

        public void EndSection(ITimeProfilerSection section)
        {
            TimeProfilerSection s = (TimeProfilerSection)section;
            s.Stop();
            
            lock (sections)
            {
                // Only the top of the stack is popped; a section ended out of order stays on the
                // stack, although its stopwatch has already stopped.
                if (Current == s)
                {
                    sections.Pop();
                }
            }
        }

        public ITimeProfilerReport Report
        {
            get
            {
                return report;
            }
        }

        #endregion

        private TimeProfilerSection Current
        {
            get
            {
                lock (sections)
                {
                    return sections.Count > 0 ? sections.Peek() : null;
                }
            }
        }

        private TimeSpan autoReportInterval = TimeSpan.Zero;
        public TimeSpan AutoReportInterval
        {
            get
            {
                return autoReportInterval;
            }
            set
            {
                // Any existing timer is disposed first; a positive interval starts a new timer
                // that fires at once and then every interval.
                autoReportTimer?.Dispose();
                autoReportTimer = null;

                if (value > TimeSpan.Zero)
                {
                    autoReportTimer = new Timer(AutoReportTimerCallback, null, TimeSpan.Zero, value);
                    autoReportInterval = value;
                }
            }
        }

        private void AutoReportTimerCallback(object dummy)
        {
        }
    }
}
