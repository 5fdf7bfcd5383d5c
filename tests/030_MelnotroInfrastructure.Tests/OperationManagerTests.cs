/*
 * Tests operation managers that wrap a named operation in a scope and attach a context built by a
 * callback. SerializingOperationManager makes a write wait for an open read.
 * DataAccessOperationManager, built over a DataAccessManager, makes a read wait for an open write.
 * In both cases the waiting request completes once the earlier scope is disposed.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Operations;
using Melnotro.Infrastructure.Threading;
using Xunit;

namespace Melnotro.Infrastructure.Tests
{
    public class OperationManagerTests
    {
        /// <summary>
        /// The id is ignored. The result encodes the name and the read-only flag, so a read named
        /// "load" yields "load:True", which shows which flag the manager passed.
        /// </summary>
        private static Task<string> Context(string name, string id, bool isReadOnly) => Task.FromResult($"{name}:{isReadOnly}");

        [Fact]
        public async Task SerializingManagerRunsWriteAfterOpenReadEnds()
        {
            var manager = new SerializingOperationManager<string>();

            var read = await manager.BeginReadOperation("load", Context);
            Assert.True(read.IsReadOnly);
            Assert.Equal("load:True", read.OperationContext);

            // Not awaited, so the test can observe that the write is blocked by the open read.
            var write = manager.BeginWriteOperation("save", Context);
            await Task.Delay(50);
            Assert.False(write.IsCompleted);

            read.Dispose();
            using (var scope = await write)
            {
                // The write scope reports IsReadOnly false and carries its operation name.
                Assert.False(scope.IsReadOnly);
                Assert.Equal("save", scope.OperationName);
            }
        }

        [Fact]
        public async Task DataAccessManagerScopesGuardTheData()
        {
            var data = new DataAccessManager<List<string>, IReadOnlyList<string>>(new List<string>());
            var manager = new DataAccessOperationManager<string>(data);

            var write = await manager.BeginWriteOperation("add", Context);
            Assert.False(write.IsReadOnly);
            // With the write scope open, the read request is left pending.
            var pendingRead = manager.BeginReadOperation("list", Context);
            await Task.Delay(50);
            Assert.False(pendingRead.IsCompleted);

            write.Dispose();
            using (var read = await pendingRead)
            {
                // The read's context was built with isReadOnly true after the write scope ended.
                Assert.Equal("list:True", read.OperationContext);
            }
        }
    }
}
