/*
 * Collects every section a profiler begins and renders them as a fixed-width text table.
 * RenderToString holds one lock over the list while it derives a total time, a time unit and a
 * name-column width from all sections, then writes a title, a dashed header block and one row per
 * section in the order the sections were added. AddSection and Clear take the same lock, so a
 * render never sees a half-updated list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Melnotro.Infrastructure.Diagnostics.Profiling
{
    class TimeProfilerReport : ITimeProfilerReport
    {
        public TimeProfilerReport(ITimeProfiler profiler)
        {
            Profiler = profiler;
        }

        public ITimeProfiler Profiler { get; }

        private List<ITimeProfilerSection> Sections { get; } = new List<ITimeProfilerSection>();

        #region ITimeProfilerReport members

        IReadOnlyList<ITimeProfilerSection> ITimeProfilerReport.Sections
        {
            get
            {
                return Sections;
            }
        }

        #endregion

        public void AddSection(ITimeProfilerSection section)
        {
            lock (Sections)
            {
                Sections.Add(section);
            }
        }

        public void Clear()
        {
            lock (Sections)
            {
                Sections.Clear();
            }
        }

        public string RenderToString()
        {
            StringBuilder sb = new StringBuilder();
            lock (Sections)
            {
                // Total time is the sum of root sections, raised to the longest single section so
                // that no row exceeds 100 percent; roots of 2 s and 3 s give 5 s, and each row's
                // percentage is measured against that.
                TimeSpan totalElapsed = (from x in Sections where x.Parent == null select x.Elapsed).Aggregate(TimeSpan.Zero, (a, x) => a + x);
                TimeSpan maxElapsed = Sections.Count > 0 ? (from x in Sections select x.Elapsed).Max() : TimeSpan.Zero;
                if (totalElapsed < maxElapsed)
                {
                    totalElapsed = maxElapsed;
                }

                // The width includes the indentation each row gets, one space per Level; a
                // 10-character name at level 2 needs 12 columns.
                int maxNameLength = Sections.Count > 0 ? Sections.Max(x => x.Name.Length + x.Level) : 0;

                double timeScale = 1.0;
                string timeUnit = "s";
                // Totals under 100 s are shown in milliseconds: a 2.5 s total switches to ms, and
                // a 0.1234 s section prints as 123.40.
                if (totalElapsed.TotalSeconds < 100)
                {
                    timeScale = 1000.0;
                    timeUnit = "ms";
                }

                const int nameLengthLimit = 80;

                // Names wider than 80 columns are cut; when all names are short, the column can be
                // narrower than the header label.
                int nameLength = Math.Min(nameLengthLimit, maxNameLength);
                int elapsedLength = 10;
                int percentLength = 6;
                int threadIdLength = 13;
                
                sb.AppendLine("Profiler '" + Profiler.Name + "' report:");

                RenderHeader(sb, totalElapsed, timeScale, timeUnit, nameLength, elapsedLength, percentLength, threadIdLength);

                foreach (ITimeProfilerSection section in Sections)
                {
                    RenderSection(section, sb, totalElapsed, timeScale, nameLength, elapsedLength, percentLength, threadIdLength);
                }
            }

            return sb.ToString();
        }

        private void RenderHeader(StringBuilder sb, TimeSpan totalElapsed, double timeScale, string timeUnit, int nameLength, int elapsedLength, int percentLength, int threadIdLength)
        {
            string sectionName = "Section Name";
            // The header label is cut or padded to the name-column width, for example to "Sec"
            // when the widest name needs 3 columns, so it lines up with the rows.
            sectionName = sectionName.Length > nameLength ? sectionName.Remove(nameLength) : sectionName.PadRight(nameLength);
            string sectionElapsed = "Time," + timeUnit;
            if (sectionElapsed.Length < elapsedLength) sectionElapsed = sectionElapsed.PadLeft(elapsedLength);
            string sectionPercent = "Time,%";
            if (sectionPercent.Length < percentLength) sectionPercent = sectionPercent.PadLeft(percentLength);
            string sectionThreadId = "Thread/Stop";
            if (sectionThreadId.Length < threadIdLength) sectionThreadId = sectionThreadId.PadLeft(threadIdLength);
            string header = sectionName + " " + sectionElapsed + " " + sectionPercent + " " + sectionThreadId;

            // The dashed rules match the header width; the numeric columns in rows are only
            // padded, never cut, so longer values push later columns to the right.
            sb.AppendLine(String.Empty.PadRight(header.Length, '-'));
            sb.AppendLine(header);
            sb.AppendLine(String.Empty.PadRight(header.Length, '-'));
        }

        private void RenderSection(ITimeProfilerSection section, StringBuilder sb, TimeSpan totalElapsed, double timeScale, int nameLength, int elapsedLength, int percentLength, int threadIdLength)
        {
            string sectionName = section.Name.PadLeft(section.Name.Length + section.Level);
            sectionName = sectionName.Length > nameLength ? sectionName.Remove(nameLength) : sectionName.PadRight(nameLength);
            string sectionElapsed = String.Format("{0:F2}", section.Elapsed.TotalSeconds * timeScale);
            if (sectionElapsed.Length < elapsedLength) sectionElapsed = sectionElapsed.PadLeft(elapsedLength);
            // When totalElapsed is zero this divides zero by zero, and the column shows NaN.
            double percent = section.Elapsed.TotalMilliseconds / totalElapsed.TotalMilliseconds * 100.0;
            string sectionPercent = String.Format("{0:F2}", percent);
            if (sectionPercent.Length < percentLength) sectionPercent = sectionPercent.PadLeft(percentLength);
            // Start and stop thread ids; StopThreadId stays 0 for a section that has not been
            // stopped.
            string sectionThreadId = String.Format("{0}/{1}", section.ThreadId, section.StopThreadId);
            if (sectionThreadId.Length < threadIdLength) sectionThreadId = sectionThreadId.PadLeft(threadIdLength);

            sb.AppendLine(sectionName + " " + sectionElapsed + " " + sectionPercent + " " + sectionThreadId);
        }
    }
}
