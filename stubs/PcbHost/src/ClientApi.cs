// Plain stand-in for the PCB design host (PcbHost): the client API object (IClientAPI_Interface) the
// client hands out, with its log manager, whose loggers print each entry with their source and level.
// The stand-in has no analytics monitor.
using System;
using DXP;

namespace PcbHost
{
    public sealed class ClientApi : HostObject
    {
        private readonly LogManager logManager = new LogManager();

        protected override Type[] Interfaces => new[] { typeof(IClientAPI_Interface) };

        public object Internal_GetLogManager() => logManager;
        public object Internal_GetAnalyticsMonitor() => null;
    }

    public sealed class LogManager : HostObject
    {
        protected override Type[] Interfaces => new[] { typeof(ILogManager) };

        public object Internal_CreateLogger(string source) => new Logger(source);
    }

    public sealed class Logger : HostObject
    {
        private readonly string source;

        public Logger(string source) { this.source = source; }

        protected override Type[] Interfaces => new[] { typeof(ILogger) };

        public void Info(string message) => Print("info", message);
        public void Debug(string message) => Print("debug", message);
        public void Trace(string message) => Print("trace", message);
        public void Warn(string message) => Print("warn", message);
        public void Error(string message) => Print("error", message);
        public void Fatal(string message) => Print("fatal", message);

        private void Print(string level, string message) => HostLog.Print("log " + source + " " + level + ": " + message);
    }
}
