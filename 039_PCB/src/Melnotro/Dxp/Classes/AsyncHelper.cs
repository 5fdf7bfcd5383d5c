/*
 * Runs an asynchronous operation to completion on the calling thread by installing a private
 * single-threaded synchronization context and pumping its queue until the operation ends. RunSync
 * posts one callback that starts the task; each await continuation is posted back to the same
 * context and executed by BeginMessageLoop, and the callback's finally block queues the
 * end-of-loop marker. An exception from the task is stored in InnerException and rethrown by the
 * loop with its original stack trace, and the caller's previous context is restored in every case.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

namespace Melnotro.Dxp.Classes
{
    public static class AsyncHelper
    {
        /// <summary>
        /// Queues posted callbacks and runs them one at a time on whichever thread calls
        /// BeginMessageLoop.
        /// </summary>
        private class ExclusiveSynchronizationContext : SynchronizationContext
        {
            /// <summary>
            /// Auto-reset, so a Post that lands between an empty dequeue and WaitOne leaves the
            /// event signalled and the loop does not miss it.
            /// </summary>
            private readonly AutoResetEvent workItemsWaiting = new AutoResetEvent(false);

            private readonly ConcurrentQueue<Tuple<SendOrPostCallback, object>> items =
                new ConcurrentQueue<Tuple<SendOrPostCallback, object>>();

            /// <summary>
            /// Only set by the callback queued from EndMessageLoop, which runs on the loop thread
            /// itself, so the write and the loop's check happen on the same thread.
            /// </summary>
            private bool done;
            public Exception InnerException { get; set; }

            public ExclusiveSynchronizationContext()
            {
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                // Synchronous dispatch is refused; only queued Post calls are served.
                throw new NotSupportedException();
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                items.Enqueue(Tuple.Create(d, state));
                workItemsWaiting.Set();
            }

            public void EndMessageLoop()
            {
                Post(_ => done = true, null);
            }

            public void BeginMessageLoop()
            {
                while (!done)
                {
                    Tuple<SendOrPostCallback, object> task;
                    if (items.TryDequeue(out task) && task != null)
                    {
                        task.Item1(task.Item2);
                        // Checked after each callback, so the loop throws as soon as the failing
                        // continuation returns, before the end marker queued behind it is
                        // processed.
                        if (InnerException != null)
                        {
                            ExceptionDispatchInfo.Capture(InnerException).Throw();
                        }
                    }
                    else
                    {
                        workItemsWaiting.WaitOne();
                    }
                }
            }

            public override SynchronizationContext CreateCopy()
            {
                // Returning the same instance keeps any copy posting into this one queue.
                return this;
            }
        }

        public static void RunSync(Func<Task> task)
        {
            var oldContext = SynchronizationContext.Current;
            var synch = new ExclusiveSynchronizationContext();
            SynchronizationContext.SetSynchronizationContext(synch);

            // task() is invoked inside the posted callback, so even an exception thrown before its
            // first await is captured rather than escaping from RunSync directly.
            synch.Post(async _ =>
            {
                try
                {
                    // ConfigureAwait(true) keeps continuations on this context, so they run on the
                    // loop thread instead of the thread pool.
                    await task().ConfigureAwait(true);
                }
                catch (Exception e)
                {
                    synch.InnerException = e;
                }
                finally
                {
                    synch.EndMessageLoop();
                }
            }, null);

            try
            {
                synch.BeginMessageLoop();
            }
            finally
            {
                // Restores the caller's context even when the loop rethrows the task's exception.
                SynchronizationContext.SetSynchronizationContext(oldContext);
            }
        }

        public static T RunSync<T>(Func<Task<T>> task)
        {
            var oldContext = SynchronizationContext.Current;
            var synch = new ExclusiveSynchronizationContext();
            SynchronizationContext.SetSynchronizationContext(synch);
            T ret = default(T);

            synch.Post(async _ =>
            {
                try
                {
                    var result = await task().ConfigureAwait(true);
                    // Written on the loop thread before the end marker is queued, so ret holds the
                    // result once BeginMessageLoop returns; on failure the loop throws and
                    // default(T) is never returned.
                    ret = result;
                }
                catch (Exception e)
                {
                    synch.InnerException = e;
                }
                finally
                {
                    synch.EndMessageLoop();
                }
            }, null);

            try
            {
                synch.BeginMessageLoop();
                return ret;
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(oldContext);
            }
        }
    }
}
