// Plain stand-in for the crash-report service the error window sends to: no file names its address, so the report is
// written to the add-in's log instead of being sent.
using System;
using NLog;

namespace Melnotro.Designer.Mechatronic.ErrorReporting
{
    public static class CrashReporter
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public static void SendReport(Exception exception, string productInformation, string reportDetails, string comment)
        {
            Logger.Error(exception, $"Crash report ({productInformation}): {reportDetails}{Environment.NewLine}Comment: {comment}");
        }
    }
}
