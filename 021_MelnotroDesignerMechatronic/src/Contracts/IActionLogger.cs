using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// A logger for a process. Intended for sharing log results between processes.
    /// </summary>
    public interface IActionLogger
    {
        /// <summary>
        /// Entries shared with other processes, read through ActionStatus, ActionResult and
        /// ActionReport.
        /// </summary>
        IEnumerable<LogEntry> Entries { get; }
        LogEntry.Status ActionStatus { get; }
        string ActionResult { get; }
        string ActionReport { get; }
        /// <summary>
        /// Adds one entry built from its parts; level is the entry's status.
        /// </summary>
        void AddEntry(LogEntry.Status level, string message, string details, string exceptionCode, string exceptionString);
        void AddEntry(LogEntry entry);
    }
}
