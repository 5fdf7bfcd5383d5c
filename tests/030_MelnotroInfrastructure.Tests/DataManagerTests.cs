/*
 * Tests DataManager, which runs named operations on its data and tracks a state. The first test
 * chains two managers so that running "Sum" on one first runs "Refresh" on its dependency. The
 * dependency's returned value reaches the implementation through deps, keyed by the source
 * manager. The second test checks that an exception thrown by an operation puts the manager into
 * Error and keeps the exception.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Threading;
using Xunit;

namespace Melnotro.Infrastructure.Tests
{
    public class DataManagerTests
    {
        [Fact]
        public async Task OperationRefreshesItsDependencyFirstAndInvalidateClears()
        {
            var source = new DataManager<List<int>, IReadOnlyList<int>>(new List<int>(), "source");
            // This delegate returns a value, which is what the dependent operation reads from
            // deps[source]. The list starts empty, so after adding 5 it returns a count of 1.
            source.AddOperation("Refresh").WithImplementation2(async (data, deps, ct) =>
            {
                data.Add(5);
                await Task.Yield();
                return data.Count;
            });
            var total = new DataManager<List<int>, IReadOnlyList<int>>(new List<int>(), "total");
            total.AddOperation("Sum").WithDependencies(source).WithImplementation((data, deps, ct) =>
            {
                // deps[source] is 1 here, so 10 is added to the total's data.
                data.Add((int)deps[source] * 10);
                return Task.CompletedTask;
            });
            var states = new List<DataManagerState>();
            total.StateChanged += (s, e) => states.Add(e.NewState);

            await total.Execute("Sum");

            Assert.Equal(DataManagerState.Actual, source.State);
            // The total manager raises StateChanged exactly twice for one Execute: first
            // Transitioning, then Actual.
            Assert.Equal("Transitioning,Actual", string.Join(",", states));
            // Invalidate with clear moves the state to Outdated, and PrevState keeps the Actual it
            // had before.
            await total.Invalidate(clear: true);
            Assert.Equal(DataManagerState.Outdated, total.State);
            Assert.Equal(DataManagerState.Actual, total.PrevState);
            // Record.Exception wraps the call itself, so the NotSupportedException for an unknown
            // name must be thrown by Execute directly, not through a faulted task.
            Assert.IsType<System.NotSupportedException>(Record.Exception(() => (object)total.Execute("Missing")));
        }

        [Fact]
        public async Task FailingOperationLeavesErrorStateWithReason()
        {
            var manager = new DataManager<List<int>, IReadOnlyList<int>>(new List<int>(), "m");
            manager.AddOperation("Refresh").WithImplementation((data, deps, ct) => throw new System.InvalidOperationException("down"));

            // The operation's exception reaches the caller of Refresh unchanged and is also kept
            // as ErrorStateReason.
            await Assert.ThrowsAsync<System.InvalidOperationException>(() => manager.Refresh());

            Assert.Equal(DataManagerState.Error, manager.State);
            Assert.Equal("down", manager.ErrorStateReason.Message);
        }
    }
}
