/*
 * Exercises the progress view model and the interactive process factory without a window. The
 * first test walks a progress through the states the dialog service moves it through: idle,
 * running with a reported fraction, cancel requested, then canceled. The second holds posted
 * updates in a queue context to show that reports and faults only take effect once that context
 * runs them. The third checks which process type the factory returns for each file context.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Melnotro.Infrastructure.Interactivity;
using Melnotro.Infrastructure.Interactivity.FileDialogs;
using Melnotro.Infrastructure.Wpf.Implementation;
using Melnotro.Infrastructure.Wpf.Interactivity.FileDialogs;
using Melnotro.Infrastructure.Wpf.ViewModels;
using Xunit;

namespace Melnotro.Infrastructure.Wpf.Tests
{
    /// <summary>
    /// The parts of the progress window and of the file dialog services that run without a screen:
    /// the progress view model the window shows, and the process the factory picks for a context.
    /// </summary>
    public class ProgressAndProcessTests
    {
        [Fact]
        public void Progress_of_a_cancelled_task_as_the_dialog_service_drives_it()
        {
            var progress = new ProgressViewModel { Title = "Export" };
            // Before SetRunning the cancel command is disabled. It is enabled while running and
            // disabled again once cancellation has been requested.
            Assert.False(progress.CancelCommand.CanExecute(null));

            progress.SetRunning();
            progress.Report(0.25);
            Assert.True(progress.IsRunning);
            Assert.Equal(0.25, progress.Progress);
            Assert.True(progress.CancelCommand.CanExecute(null));

            progress.CancelCommand.Execute(null);
            Assert.True(progress.CancellationToken.IsCancellationRequested);
            Assert.False(progress.CancelCommand.CanExecute(null));

            progress.SetCanceled();
            Assert.True(progress.IsCanceled);
            Assert.True(progress.IsCompleted);
        }

        [Fact]
        public void Reports_go_through_the_synchronization_context_and_faults_keep_the_error()
        {
            var context = new QueueContext();
            var progress = new ProgressViewModel { SynchronizationContext = context };
            var error = new InvalidOperationException("disk full");

            ((IProgress<double>)progress).Report(0.5);
            progress.SetFaulted(error);
            // Both the report and the fault were only posted, so neither Progress nor IsFaulted
            // changes until RunAll drains the queue.
            Assert.Equal(0, progress.Progress);
            Assert.False(progress.IsFaulted);

            context.RunAll();
            Assert.Equal(0.5, progress.Progress);
            Assert.True(progress.IsFaulted);
            Assert.Same(error, progress.Error);
        }

        [Fact]
        public void Factory_gives_the_file_dialog_process_for_each_file_context()
        {
            var factory = new InteractiveProcessFactory(null);
            var open = new FileOpenContext { Title = "Open board", Filter = "Boards|*.pcb" };

            var openProcess = factory.CreateFor(open);
            var saveProcess = factory.CreateFor(new FileSaveContext());

            Assert.IsType<FileOpenProcess>(openProcess);
            Assert.Same(open, openProcess.Context);
            Assert.IsType<FileSaveProcess>(saveProcess);
            // The same FileOpenContext requested as the bare context interface is expected to
            // throw, so the choice follows the type argument, not the object's runtime type.
            Assert.Throws<NotSupportedException>(() => factory.CreateFor<IInteractiveProcessContext>(open));
        }

        /// <summary>
        /// Synchronization context that only queues posted callbacks. RunAll then runs them on the
        /// test thread in posting order, including any posted while the queue is being drained.
        /// </summary>
        private class QueueContext : SynchronizationContext
        {
            private readonly Queue<Action> queue = new Queue<Action>();
            public override void Post(SendOrPostCallback d, object state) => queue.Enqueue(() => d(state));
            public void RunAll() { while (queue.Count > 0) queue.Dequeue()(); }
        }
    }
}
