using System;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Wpf.Commands;
using Melnotro.Infrastructure.Wpf.Tasks;

namespace Melnotro.Infrastructure.Wpf.ViewModels
{
    /// <summary>
    /// What a progress window shows for a running task: its title, state and progress, and a
    /// cancel command that the task observes through CancellationToken. Progress reports are posted
    /// to SynchronizationContext when one is set, so workers may report from any thread.
    /// </summary>
    public class ProgressViewModel : TaskInfo, IProgress<double>
    {
        private readonly CancellationTokenSource cancellation = new CancellationTokenSource();
        private string title;
        private Exception error;
        // Held untyped, so the view model also loads where WPF is absent (tests under Mono).
        private object window;

        public ProgressViewModel()
        {
            CancelCommand = new SimpleCommand(Cancel, () => IsRunning && !cancellation.IsCancellationRequested);
        }

        public string Title
        {
            get => title;
            set => Set(ref title, value);
        }

        /// <summary>
        /// The window showing this progress, set by the dialog service.
        /// </summary>
        public System.Windows.Window Window
        {
            get => (System.Windows.Window)window;
            set => window = value;
        }

        public SynchronizationContext SynchronizationContext { get; set; }

        public CancellationToken CancellationToken => cancellation.Token;

        /// <summary>
        /// The exception the task failed with; null unless IsFaulted.
        /// </summary>
        public Exception Error
        {
            get => error;
            private set => Set(ref error, value);
        }

        public new void Report(double value)
        {
            Post(() => Progress = value);
        }

        public void Cancel()
        {
            cancellation.Cancel();
        }

        public void SetRunning() => Post(() => Status = TaskStatus.Running);

        public void SetCompleted() => Post(() => Status = TaskStatus.RanToCompletion);

        public void SetCanceled() => Post(() => Status = TaskStatus.Canceled);

        public void SetFaulted(Exception exception) => Post(() =>
        {
            Error = exception;
            Status = TaskStatus.Faulted;
        });

        private void Post(Action action)
        {
            // Already on the context's thread (or no context): run at once, so the state is current
            // when the caller goes on.
            if (SynchronizationContext == null || SynchronizationContext.Current == SynchronizationContext)
                action();
            else
                SynchronizationContext.Post(_ => action(), null);
        }
    }
}
