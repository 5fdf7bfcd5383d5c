/*
 * Typed access to the log manager. The current level is cast from an integer to TLogLevel, and
 * loggers come back as ILogger or null. A log callback is set under an integer id for a named
 * source, widened to object.
 */
namespace DXP;

public static class ILogManagerHelper
{
    extension(ILogManager logmanagerIntf)
    {
        public TLogLevel GetLogLevel()
        {
            return (TLogLevel)logmanagerIntf.Internal_GetLogLevel();
        }

        public ILogger? GetDefaultLogger()
        {
            return logmanagerIntf.Internal_GetDefaultLogger() as ILogger;
        }

        public ILogger? CreateLogger(string argSource)
        {
            return logmanagerIntf.Internal_CreateLogger(argSource) as ILogger;
        }

        public void SetLogCallback(int argCallbackId, ILogCallback argCallback, string argSource)
        {
            object i = argCallback;
            logmanagerIntf.SetLogCallback(argCallbackId, i, argSource);
        }
    }
}
