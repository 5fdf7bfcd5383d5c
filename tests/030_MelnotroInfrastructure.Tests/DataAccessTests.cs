/*
 * Tests the asynchronous reader/writer locking that guards shared data. DataAccessManager hands
 * out read-only and writable scopes over one list, and ReaderWriterLockAsync hands out read and
 * write scopes directly. Each test holds a scope, starts a competing request without awaiting it,
 * and checks that the request stays pending. It then disposes the holder and checks that the
 * queued request goes through in order.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Threading;
using Xunit;

namespace Melnotro.Infrastructure.Tests
{
    public class DataAccessTests
    {
        [Fact]
        public async Task WriterWaitsUntilReaderLeaves()
        {
            var manager = new DataAccessManager<List<int>, IReadOnlyList<int>>(new List<int> { 1 });

            var reader = await manager.ReadOnlyAccessAsync();
            var writerTask = manager.AccessAsync();
            // The pause gives the writer time to run, but it must stay pending while the reader
            // scope is open.
            await Task.Delay(50);
            Assert.False(writerTask.IsCompleted);
            Assert.Single(reader.Data);

            reader.Dispose();
            using (var writer = await writerTask)
            {
                writer.Data.Add(2);
            }

            using (var again = await manager.ReadOnlyAccessAsync())
            {
                Assert.Equal(new[] { 1, 2 }, again.Data);
            }
        }

        [Fact]
        public async Task ReaderArrivingWhileAWriterWaitsQueuesBehindIt()
        {
            var rwLock = new ReaderWriterLockAsync();
            var reader = await rwLock.EnterReadLockAsync();
            var shared = await rwLock.EnterReadLockAsync();
            shared.Dispose();
            var writer = rwLock.EnterWriteLockAsync();
            // The first reader still holds the lock, and a writer is queued ahead of this read, so
            // the late reader must wait even though only readers hold the lock.
            var lateReader = rwLock.EnterReadLockAsync();
            Assert.False(lateReader.IsCompleted);

            reader.Dispose();
            var writerScope = await writer;
            Assert.True(writerScope.IsWriter);
            // Once the writer has the lock, the late reader keeps waiting until the writer scope
            // is disposed.
            Assert.False(lateReader.IsCompleted);

            writerScope.Dispose();
            (await lateReader).Dispose();
            // A second Dispose of the same scope throws ObjectDisposedException.
            Assert.Throws<System.ObjectDisposedException>(() => writerScope.Dispose());
        }
    }
}
