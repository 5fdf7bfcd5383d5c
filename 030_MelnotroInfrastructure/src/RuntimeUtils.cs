/*
 * Supplies process-wide sequential ids and runs lists of actions to the end even when some of them
 * throw. After the run, a single failure is rethrown on its own and several are wrapped in an
 * AggregateException.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Melnotro.Infrastructure
{
    public static class RuntimeUtils
    {
        private static Int64 lastId;
        public static Int64 GenerateId()
        {
            // Interlocked makes the increment atomic across threads; the first id returned is 1.
            return Interlocked.Increment(ref lastId);
        }

        // Executes all provided actions even if some of them fail.
        public static void ExecuteAll(params Action[] actions)
        {
            var exceptions = new List<Exception>(actions.Length);
            foreach (var action in actions)
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    exceptions.Add(ex);
                }
            }

            // With no failures the method just returns.
            if (exceptions.Count > 1)
            {
                throw new AggregateException(exceptions);
            }
            else if (exceptions.Count == 1)
            {
                throw exceptions[0];
            }
        }

        // Executes all provided actions even if some of them fail.
        public static async Task ExecuteAllAsync(params Func<Task>[] actions)
        {
            var exceptions = new List<Exception>(actions.Length);
            foreach (var action in actions)
            {
                try
                {
                    // Each task is awaited before the next action starts, so the actions run one
                    // after another, not concurrently.
                    await action();
                }
                catch (Exception ex)
                {
                    exceptions.Add(ex);
                }
            }

            if (exceptions.Count > 1)
            {
                throw new AggregateException(exceptions);
            }
            else if (exceptions.Count == 1)
            {
                throw exceptions[0];
            }
        }
    }
}
