using System;
using System.Collections.Generic;
using NLog;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Collects the warnings and errors of an operation for the user and gives the shared logger.
    /// </summary>
    public interface IErrorHandlingService
    {
        Logger Logger { get; }

        /// <summary>
        /// User-Agent header value the add-in sends with its server requests.
        /// </summary>
        string UserAgent { get; }

        /// <summary>
        /// Entries logged since the last ClearLog.
        /// </summary>
        IEnumerable<LogEntry> WarningsAndErrors { get; }

        /// <summary>
        /// Adds an entry for the user; the three texts name the object concerned and give details.
        /// </summary>
        void LogError(string message, Exception exception = null, LogEntry.LogType type = LogEntry.LogType.Unclassified,
            LogEntry.Status status = LogEntry.Status.Error, string objectDesignator = null, string objectId = null, string details = null);

        void LogWarning(string message, LogEntry.LogType type = LogEntry.LogType.Unclassified,
            string objectDesignator = null, string objectId = null, string details = null);
        void ClearLog();
    }
}
