/*
 * Collects warnings and errors for the platform host. Each LogError or LogWarning call writes to
 * an NLog logger and also appends a LogEntry to an in-memory list. That list is readable through
 * WarningsAndErrors until ClearLog empties it. The class is exported through MEF as
 * IErrorHandlingService and reports support only for the Platform hosting application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using NLog;
using Melnotro.Designer.Mechatronic.Contracts;
using DXP;

namespace Melnotro.Designer.Mechatronic.Platform {
  [Export(typeof(IErrorHandlingService))]
  class PlatformErrorHandlingService : IErrorHandlingService, IApplicationSpecific {
    private readonly List<LogEntry> warningsAndErrors = new List<LogEntry>();

    public Logger Logger { get; } = LogManager.GetLogger("Melnotro.Designer.Mechatronic.Platform");

    /// <summary>
    /// Product name and version of the host, as the server requests name their client.
    /// </summary>
    public string UserAgent => GlobalVars.Client == null ? "Platform" : $"{GlobalVars.Client.GetProductName()} {typeof(PlatformErrorHandlingService).Assembly.GetName().Version}";

    /// <summary>
    /// Returns the list itself rather than a copy, so callers see entries added later.
    /// </summary>
    public IEnumerable<LogEntry> WarningsAndErrors => warningsAndErrors;

    public void LogError(string message, Exception exception = null, LogEntry.LogType type = LogEntry.LogType.Unclassified,
        LogEntry.Status status = LogEntry.Status.Error, string objectDesignator = null, string objectId = null, string details = null) {
      Logger.Error(exception, message);
      // Details falls back to objectDesignator when details is null, for example details null and
      // objectDesignator "R1" gives Details "R1"; objectId is not stored.
      warningsAndErrors.Add(new LogEntry { Level = status, Type = type, Message = message, Details = details ?? objectDesignator,
                                           ExceptionString = exception?.ToString() });
    }

    public void LogWarning(string message, LogEntry.LogType type = LogEntry.LogType.Unclassified,
        string objectDesignator = null, string objectId = null, string details = null) {
      Logger.Warn(message);
      warningsAndErrors.Add(new LogEntry { Level = LogEntry.Status.Warning, Type = type, Message = message, Details = details ?? objectDesignator });
    }

    public void ClearLog() {
      warningsAndErrors.Clear();
    }

    public void ShowErrorHandlingUi(string message, string details) {
        // Only details is handed to the client, so GlobalVars.Client must be set.
        GlobalVars.Client.HandleException(details);
    }


    public bool SupportsApplication(HostingApplicationType application) {
      return application == HostingApplicationType.Platform;
    }
  }
}
