/*
 * A single shared UILogger that sends command success and error messages to every registered
 * ILogger at Debug level. When no logger has been added, each method returns before formatting a
 * message.
 */
namespace Melnotro.Controls.Wpf.Reporting
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;

    public sealed class UILogger
    {
        private readonly List<ILogger> loggers;

        private UILogger()
        {
            loggers = new List<ILogger>();
        }

        /// <summary>
        /// Calls to this method are compiled only where the calling code defines DEBUG.
        /// </summary>
        [Conditional("DEBUG")]
        private void AddDebugReporters()
        {
            loggers.Add(new DebugLogger());
        }

        /// <summary>
        /// The only instance, created on first use of the type; the private constructor blocks any
        /// other.
        /// </summary>
        public static UILogger Logger { get; } = new UILogger();

        public void Add(ILogger logger)
        {
            loggers.Add(logger);
        }

        /// <summary>
        /// Becomes true once any logger has been added, because nothing removes loggers.
        /// </summary>
        public bool IsEnabled => loggers.Any();

        public void CommandSucces(string commandName, string parameter, string context, string time)
        {
            if (!IsEnabled)
            {
                return;
            }

            // With command "Save", parameter "x", context "main" and time "12ms", this gives
            // Command succes:'Save', parameter:'x', context:'main', time:12ms.
            var message = $"Command succes:'{commandName}', parameter:'{parameter}', context:'{context}', time:{time}";
            foreach (var logger in loggers)
            {
                logger.Debug(message);
            }
        }

        public void CommandError(string commandName, string parameter, string context, string exception)
        {
            if (!IsEnabled)
            {
                return;
            }

            var message =
                $"Command error:'{commandName}', parameter:'{parameter}', context:'{context}', exception:{exception}";
            foreach (var logger in loggers)
            {
                logger.Debug(message);
            }
        }
    }

    /// <summary>
    /// Every method ignores its message.
    /// </summary>
    internal sealed class DebugLogger : ILogger
    {
        public void Info(string message) { }
        public void Error(string message) { }
        public void Debug(string message) { }
    }
}
