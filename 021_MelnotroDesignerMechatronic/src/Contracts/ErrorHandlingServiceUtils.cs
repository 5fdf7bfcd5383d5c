using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Helper class to support common operations on <see cref="IErrorHandlingService"/>.
    /// </summary>
    public static class ErrorHandlingServiceUtils
    {
        /// <summary>
        /// Checks whether there are messages in the <paramref name="errorHandlingService" />
        /// of type <see cref="LogEntry.LogType.MicroSegment"/> and, if so, returns them.
        /// </summary>
        /// <param name="errorHandlingService"></param>
        /// <param name="microSegmentMessages">
        /// <see cref="IEnumerable{T}" /> of <c>string</c> containing the messages of all
        /// messages of type <see cref="LogEntry.LogType.MicroSegment" /> in the <paramref name="errorHandlingService" />.
        /// </param>
        /// <returns><c>true</c> if there are such messages, <c>false</c> otherwise.</returns>
        public static bool TryToGetMicroSegmentMessages(this IErrorHandlingService errorHandlingService, out List<string> microSegmentMessages)
        {
            // The list is always assigned, even when empty, so callers can use it without a null
            // check after a false result.
            microSegmentMessages = errorHandlingService.WarningsAndErrors
                                                       .Where(m => m.Type == LogEntry.LogType.MicroSegment)
                                                       .Select(m => m.Message)
                                                       .ToList();

            return microSegmentMessages.Any();
        }

        /// <summary>
        /// Checks whether there are messages in the <paramref name="errorHandlingService" />
        /// of type <see cref="LogEntry.LogType.CopperExistsWithSettingOff"/> or
        /// <see cref="LogEntry.LogType.ViasExistsWithSettingOff"/>
        /// or <see cref="LogEntry.LogType.CopperAndViasExistsWithSettingOff"/> and, if so, returns it.
        /// </summary>
        /// <param name="errorHandlingService"></param>
        /// <returns>The first such message, or <c>null</c> if there is none.</returns>
        public static LogEntry TryToGetSyncCopperAndViasExistingWithSettingsOptionMessages(this IErrorHandlingService errorHandlingService)
        {
            // Only the first matching entry is returned; if several copper or via setting messages
            // are logged, the rest are ignored.
            return errorHandlingService.WarningsAndErrors.FirstOrDefault(m => m.Type == LogEntry.LogType.CopperExistsWithSettingOff ||
                                                                              m.Type == LogEntry.LogType.ViasExistsWithSettingOff ||
                                                                              m.Type == LogEntry.LogType.CopperAndViasExistsWithSettingOff);
        }

        /// <summary>
        /// Checks whether there are any errors or exceptions in the <paramref name="errorHandlingService" />.
        /// </summary>
        /// <param name="errorHandlingService"></param>
        /// <returns></returns>
        public static bool HasErrorOrExceptions(this IErrorHandlingService errorHandlingService)
        {
            // Both Error and Exception levels count; warnings alone never make this true.
            return errorHandlingService.WarningsAndErrors.Any(entry => entry.Level == LogEntry.Status.Error || entry.Level == LogEntry.Status.Exception);
        }

        /// <summary>
        /// Checks whether there are any warnings in the <paramref name="errorHandlingService" />.
        /// </summary>
        /// <param name="errorHandlingService"></param>
        /// <returns></returns>
        public static bool HasWarnings(this IErrorHandlingService errorHandlingService)
        {
            // Only Warning level counts, so a service holding just errors returns false here.
            return errorHandlingService.WarningsAndErrors.Any(entry => entry.Level == LogEntry.Status.Warning);
        }

        /// <summary>
        /// The messages of the logged warnings and errors, one a line (what the error window shows first).
        /// </summary>
        public static string CreateShortReport(this IErrorHandlingService errorHandlingService)
        {
            return string.Join(System.Environment.NewLine, errorHandlingService.WarningsAndErrors.Select(entry => entry.Message));
        }

        /// <summary>
        /// Each logged entry with its level, type, object details and exception text (the error window's details).
        /// </summary>
        public static string CreateDetailReport(this IErrorHandlingService errorHandlingService)
        {
            var report = new System.Text.StringBuilder();
            foreach (var entry in errorHandlingService.WarningsAndErrors)
            {
                report.AppendLine($"{entry.Level} ({entry.Type}): {entry.Message}");
                if (!string.IsNullOrEmpty(entry.Details))
                    report.AppendLine(entry.Details);
                if (!string.IsNullOrEmpty(entry.ExceptionString))
                    report.AppendLine(entry.ExceptionString);
            }
            return report.ToString();
        }

        /// <summary>
        /// Writes the service's log (debug and up) to the named file in the user's local application data
        /// folder (Melnotro\Logs), beside any logging already configured; the MCAD add-ins call it at start.
        /// </summary>
        public static void ConfigureLogging(this IErrorHandlingService errorHandlingService, string logFileName)
        {
            var config = NLog.LogManager.Configuration ?? new NLog.Config.LoggingConfiguration();
            var target = new NLog.Targets.FileTarget(System.IO.Path.GetFileNameWithoutExtension(logFileName))
            {
                FileName = System.IO.Path.Combine(
                    System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Melnotro", "Logs", logFileName),
                Layout = "${longdate} ${level:uppercase=true} ${logger} ${message} ${exception:format=tostring}"
            };
            config.AddTarget(target);
            config.AddRule(NLog.LogLevel.Debug, NLog.LogLevel.Fatal, target);
            NLog.LogManager.Configuration = config;
        }

        /// <summary>
        /// Writes the product information (add-in and host versions) at the head of the log: the full form with
        /// the host's install path, the short form as the product line.
        /// </summary>
        public static void SetProductInformation(this IErrorHandlingService errorHandlingService, string productInformation, string shortProductInformation)
        {
            errorHandlingService.Logger?.Info(productInformation);
            errorHandlingService.Logger?.Info("Product: " + shortProductInformation);
        }
    }
}
