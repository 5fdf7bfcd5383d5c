/*
 * Delivers one log record to a callback. The TLogLevel is converted to its integer value; the time
 * stamp, process and thread ids, source and message pass through unchanged.
 */
namespace DXP;

public static class ILogCallbackHelper
{
    extension(ILogCallback logcallbackIntf)
    {
        public void CallbackProc(double argTimeStamp, uint argProcessId, uint argThreadId, TLogLevel argLogLevel, string argSource, string argMessage)
        {
            var i = (int)argLogLevel;
            logcallbackIntf.CallbackProc(argTimeStamp, argProcessId, argThreadId, i, argSource, argMessage);
        }
    }
}
