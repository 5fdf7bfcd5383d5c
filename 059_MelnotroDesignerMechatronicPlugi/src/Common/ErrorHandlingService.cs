// The MCAD add-ins' error handling service (IErrorHandlingService): the shared logger and the warnings and errors an
// operation logs for the user (the pull/push views show them, the add-ins report them through the UI service). No
// part held the class for the MCAD hosts (024's PlatformErrorHandlingService is the ECAD host's); written from the
// callers, in the form of 024's.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.Contracts;
using NLog;

namespace Melnotro.Designer.Mechatronic
{
    [Export(typeof(IErrorHandlingService))]
    public class ErrorHandlingService : IErrorHandlingService
    {
        private readonly List<LogEntry> warningsAndErrors = new List<LogEntry>();

        [Import(AllowDefault = true)] private Lazy<IHostingEnvironmentService> hostingEnvironmentService = null;

        public Logger Logger { get; } = LogManager.GetLogger("Melnotro.Designer.Mechatronic");

        /// <summary>The host product and this add-in's version, as the server requests name their client.</summary>
        public string UserAgent => $"{hostingEnvironmentService?.Value?.HostProduct.ToString() ?? "MCAD"} {typeof(ErrorHandlingService).Assembly.GetName().Version}";

        public IEnumerable<LogEntry> WarningsAndErrors => warningsAndErrors;

        public void LogError(string message, Exception exception = null, LogEntry.LogType type = LogEntry.LogType.Unclassified,
            LogEntry.Status status = LogEntry.Status.Error, string objectDesignator = null, string objectId = null, string details = null)
        {
            Logger.Error(exception, message);
            warningsAndErrors.Add(new LogEntry { Level = status, Type = type, Message = message, Details = details ?? objectDesignator,
                                                 ExceptionString = exception?.ToString() });
        }

        public void LogWarning(string message, LogEntry.LogType type = LogEntry.LogType.Unclassified,
            string objectDesignator = null, string objectId = null, string details = null)
        {
            Logger.Warn(message);
            warningsAndErrors.Add(new LogEntry { Level = LogEntry.Status.Warning, Type = type, Message = message, Details = details ?? objectDesignator });
        }

        public void ClearLog()
        {
            warningsAndErrors.Clear();
        }
    }
}
