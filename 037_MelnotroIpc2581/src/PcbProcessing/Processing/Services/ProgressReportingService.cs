using System;

namespace Melnotro.Ipc2581.PcbProcessing.Processing.Services
{
    /// <summary>
    /// Process-wide progress of the running export. Listeners subscribe to the events; the
    /// current phase and whether an export runs can be read at any time.
    /// </summary>
    public static class ProgressReportingService
    {
        public static event EventHandler Started;

        public static event EventHandler<ProgressPhase> ProgressChanged;

        public static event EventHandler Finished;

        public static bool IsRunning { get; private set; }

        public static ProgressPhase CurrentPhase { get; private set; }

        public static void OnStarted()
        {
            IsRunning = true;
            CurrentPhase = ProgressPhase.Initializing;
            var handler = Started;
            if (handler != null) handler(null, EventArgs.Empty);
        }

        public static void OnProgressChanged(ProgressPhase phase)
        {
            CurrentPhase = phase;
            var handler = ProgressChanged;
            if (handler != null) handler(null, phase);
        }

        public static void OnFinished()
        {
            IsRunning = false;
            var handler = Finished;
            if (handler != null) handler(null, EventArgs.Empty);
        }
    }
}
