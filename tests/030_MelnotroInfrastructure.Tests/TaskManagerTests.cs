/*
 * Tests TaskManager with a single parallel slot. Added descriptors run in turn and report progress
 * and results through the state that AddTask returns, and they can be cancelled while running or
 * while queued. Because the status on that state can change after the task's own work ends, the
 * tests poll it with WaitFor.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Data.Progress;
using Melnotro.Infrastructure.Threading.Tasks;
using Xunit;

namespace Melnotro.Infrastructure.Tests
{
    public class TaskManagerTests
    {
        /// <summary>
        /// Checks up to 200 times, 20 ms apart, and then asserts once more, so a timeout fails with
        /// the condition still false.
        /// </summary>
        private static async Task WaitFor(Func<bool> condition)
        {
            for (var i = 0; i < 200 && !condition(); i++)
                await Task.Delay(20);
            Assert.True(condition());
        }

        [Fact]
        public async Task TaskReportsProgressAndResult()
        {
            // With maxParallel 1, a second task has to wait until the first one ends.
            var manager = new TaskManager(null, maxParallel: 1);
            var done = new TaskCompletionSource<object>();
            var descriptor = new TaskWithResultDescriptor<int>("sum", async (ct, progress, args) =>
            {
                progress.Report(50);
                await Task.Yield();
                return 42;
            }, completionSource: done);

            var state = manager.AddTask(descriptor);

            Assert.Equal(42, await done.Task);
            // The status is polled because it may be updated after the completion source has its
            // result.
            await WaitFor(() => state.Progress.Status == ProgressStatus.RanToCompletion);
            Assert.Equal(42, state.Result);
            // Only 50 was reported, yet Progress reads 100 once the task ran to completion.
            Assert.Equal(100, state.Progress.Progress);
        }

        [Fact]
        public async Task CancelStopsARunningTaskAndQueuedTaskWaitsForFreeSlot()
        {
            var manager = new TaskManager(null, maxParallel: 1);
            var started = new TaskCompletionSource<bool>();
            var running = manager.AddTask(new TaskDescriptor("wait", async (ct, progress, args) =>
            {
                started.SetResult(true);
                // This waits until its token is cancelled, so the task ends only through Cancel.
                await Task.Delay(Timeout.Infinite, ct);
            }));
            var queued = manager.AddTask(new TaskDescriptor("next", (ct, progress, args) => Task.CompletedTask));
            await started.Task;
            // The only slot is taken, so the second task is WaitingToRun.
            Assert.Equal(ProgressStatus.WaitingToRun, queued.Progress.Status);

            // Cancelling the running task frees the slot, and the queued task then runs to
            // completion.
            manager.Cancel(running.Desc.Id);

            await WaitFor(() => running.Progress.Status == ProgressStatus.Canceled);
            await WaitFor(() => queued.Progress.Status == ProgressStatus.RanToCompletion);
            // Cancelling a task that has already ended throws InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => manager.Cancel(running.Desc.Id));
        }

        [Fact]
        public async Task AQueuedTaskCancelledBeforeItStartsEndsCancelled()
        {
            var manager = new TaskManager(null, maxParallel: 1);
            var release = new TaskCompletionSource<bool>();
            // This task holds the slot until release is set, so the next task is still queued when
            // it is cancelled.
            manager.AddTask(new TaskDescriptor("wait", async (ct, progress, args) => await release.Task));
            var queued = manager.AddTask(new TaskDescriptor("next", (ct, progress, args) =>
            {
                ct.ThrowIfCancellationRequested();
                return Task.CompletedTask;
            }));

            // The task is cancelled before it starts. Once the slot frees up it must end Canceled,
            // whether or not its delegate runs.
            manager.Cancel(queued.Desc.Id);
            release.SetResult(true);

            await WaitFor(() => queued.Progress.Status == ProgressStatus.Canceled);
            Assert.Equal(ProgressStatus.Canceled, queued.Progress.Status);
        }
    }
}
