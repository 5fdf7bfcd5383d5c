/*
 * Runs delegates on a given SynchronizationContext, or calls them directly when no context is
 * given or the caller is already on it. The synchronous Invoke overloads use Send and block until
 * the delegate finishes. The InvokeAsync overloads use Post and return a task that a
 * TaskCompletionSource completes. RequireSynchronization is the shared check that picks between
 * the two paths for every public method.
 */
using System;
using System.Threading;
using System.Threading.Tasks;


namespace Melnotro.Infrastructure.Extensions
{
    public static class SynchronizationContextExtensions
    {
        // Synchronize calls to the context if it has been provided. Otherwise just invoke it normally.
        public static void Invoke(this SynchronizationContext synchronizationContext, Action action)
        {
            if (RequireSynchronization(synchronizationContext))
            {
                synchronizationContext.Send(dummy => action(), null);
            }
            else
            {
                action();
            }
        }

        // Synchronize calls to the context if it has been provided. Otherwise just invoke it immediately.
        public static TResult Invoke<TResult>(this SynchronizationContext synchronizationContext, Func<TResult> func)
        {
            if (RequireSynchronization(synchronizationContext))
            {
                // Slot 0 holds the result and slot 1 any exception, so an exception caught inside
                // the Send callback can be rethrown to the caller after Send returns.
                var s = new object[2];
                synchronizationContext.Send(_ =>
                {
                    try
                    {
                        s[0] = func();
                    }
                    catch (Exception ex)
                    {
                        s[1] = ex;
                    }
                }, s);
                var ex2 = s[1] as Exception;
                if (ex2 != null)
                {
                    throw ex2;
                }
                return (TResult) s[0];
            }
            return func();
        }

        public static async Task InvokeAsync(this SynchronizationContext synchronizationContext, Func<Task> action)
        {
            if (RequireSynchronization(synchronizationContext))
            {
                await InvokeOnSyncContextAsync(synchronizationContext, action);
            }
            else
            {
                await action();
            }
        }

        private static Task InvokeOnSyncContextAsync(this SynchronizationContext synchronizationContext, Func<Task> func)
        {
            var state = new object[2];
            // The returned task completes only when the posted delegate's awaited func finishes.
            // Callers therefore see both completion and exceptions, even though Post itself
            // returns at once.
            var tcs = new TaskCompletionSource<bool>();
            state[0] = tcs;
            // The async lambda becomes a void-returning callback, so the try/catch routes every
            // failure into the TaskCompletionSource; otherwise nothing would observe it.
            synchronizationContext.Post(
                async s =>
                {
                    try
                    {
                        await func();
                        ((TaskCompletionSource<bool>)((object[])s)[0]).SetResult(true);
                    }
                    catch (Exception e)
                    {
                        ((TaskCompletionSource<bool>)((object[])s)[0]).SetException(e);
                    }
                },
                state);
            return tcs.Task;
        }

        public static async Task<TResult> InvokeAsync<TResult>(this SynchronizationContext synchronizationContext, Func<Task<TResult>> action)
        {
            if (RequireSynchronization(synchronizationContext))
            {
                return await InvokeOnSyncContextAsync(synchronizationContext, action);
            }
            return await action();
        }

        private static Task<TResult> InvokeOnSyncContextAsync<TResult>(this SynchronizationContext synchronizationContext, Func<Task<TResult>> action)
        {
            var state = new object[2];
            // This is the same bridge as the non-generic version, except that the
            // TaskCompletionSource carries the awaited result back to the caller.
            var tcs = new TaskCompletionSource<TResult>();
            state[0] = tcs;
            synchronizationContext.Post(
                async s =>
                {
                    try
                    {
                        TResult result = await action();
                        ((TaskCompletionSource<TResult>)((object[])s)[0]).SetResult(result);
                    }
                    catch (Exception e)
                    {
                        ((TaskCompletionSource<TResult>)((object[])s)[0]).SetException(e);
                    }
                },
                state);
            return tcs.Task;
        }

        private static bool RequireSynchronization(SynchronizationContext synchronizationContext)
        {
            // A reference comparison with the current context skips Send and Post when the caller
            // already runs on that context. A null context means there is nothing to marshal to.
            return synchronizationContext != null && 
                   !ReferenceEquals(synchronizationContext, SynchronizationContext.Current);
        }
    }
}
