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
        /// Entries logged since the last ClearLog.
        /// </summary>
        IEnumerable<LogEntry> WarningsAndErrors { get; }

        void LogError(string message, Exception exception = null);
        void LogWarning(string message);
        void ClearLog();
    }
}
