/*
 * Static logging facade over the host's logger. Initialize must run once GlobalVars.Client is
 * available; until then the shared logger field is null and every call is silently dropped. The
 * formatted and exception overloads each build a single message string and hand it to the plain
 * string overload of the same level, which forwards it to the host logger.
 */
namespace Melnotro.Galvaria.Plugin.Infrastructure
{
    using System;
    using DXP;

    public static class Logger
    {
        /// <summary>
        /// Shared by every caller of this static class; a second Initialize call replaces it rather
        /// than adding another logger.
        /// </summary>
        private static ILogger logger;

        public static void Initialize()
        {
            // Needs the host client in GlobalVars.Client to be set; the log name is Galvaria.
            logger = ILogManagerHelper.CreateLogger(IClientAPI_InterfaceHelper.GetLogManager(IClientHelper.GetClientAPI(GlobalVars.Client)), "Galvaria");
        }

        public static void Fatal(string message)
        {
            logger?.Fatal(message);
        }

        public static void Info(string message)
        {
            logger?.Info(message);
        }

        public static void Debug(string message)
        {
            logger?.Debug(message);
        }

        public static void Trace(string message)
        {
            logger?.Trace(message);
        }

        public static void Error(string message)
        {
            logger?.Error(message);
        }

        public static void Warn(string message)
        {
            logger?.Warn(message);
        }

        public static void Debug(string message, params object[] parameters)
        {
            // string.Format runs before the null check, so a mismatched format such as "{1}" with
            // one parameter throws FormatException even when logging is off.
            Debug(string.Format(message, parameters));
        }

        public static void Info(string message, params object[] parameters)
        {
            Info(string.Format(message, parameters));
        }

        public static void Fatal(Exception exception, string message = null)
        {
            Log(Fatal, exception, message);
        }

        public static void Debug(Exception exception, string message = null)
        {
            Log(Debug, exception, message);
        }

        public static void Trace(Exception exception, string message = null)
        {
            Log(Trace, exception, message);
        }

        public static void Info(Exception exception, string message = null)
        {
            Log(Info, exception, message);
        }

        public static void Error(Exception exception, string message = null)
        {
            Log(Error, exception, message);
        }

        public static void Warn(string message, params object[] parameters)
        {
            Warn(string.Format(message, parameters));
        }

        public static void Trace(string message, params object[] parameters)
        {
            Trace(string.Format(message, parameters));
        }

        /// <summary>
        /// The message is built by the caller even when condition is false; only the Debug level
        /// has this conditional variant.
        /// </summary>
        public static void DebugIf(bool condition, string message)
        {
            LogIf(Debug, condition, message);
        }

        private static string ExceptionToString(Exception exception)
        {
            return exception.ToString();
        }

        private static void LogIf(Action<string> log, bool condition, string message)
        {
            if (condition)
            {
                log(message);
            }
        }

        /// <summary>
        /// With message "Load failed" the output is "Load failed: " followed by
        /// exception.ToString(); with a null message only the exception text is logged.
        /// </summary>
        private static void Log(Action<string> log, Exception exception, string message = null)
        {
            var exceptionString = ExceptionToString(exception);
            log(message != null ? message + ": " + exceptionString : exceptionString);
        }
    }
}
