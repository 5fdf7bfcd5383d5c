/*
 * Logs messages and process start and stop events at a typed level, converting TLogLevel to int
 * for the interface.
 */
namespace DXP;

public static class ILoggerHelper
{
    extension(ILogger loggerIntf)
    {
        public void Log(TLogLevel argLogLevel, string argMessage)
        {
            var i = (int)argLogLevel;
            loggerIntf.Log(i, argMessage);
        }

        public void LogStartProcess(string argProcessName, string argDescription, TLogLevel argLogLevel)
        {
            var i = (int)argLogLevel;
            loggerIntf.LogStartProcess(argProcessName, argDescription, i);
        }

        public long LogStopProcess(string argProcessName, string argDescription, TLogLevel argLogLevel)
        {
            var i = (int)argLogLevel;
            // The long result of the stop call is returned exactly as the interface member gives
            // it; the wrapper adds no computation of its own.
            return loggerIntf.LogStopProcess(argProcessName, argDescription, i);
        }
    }
}
