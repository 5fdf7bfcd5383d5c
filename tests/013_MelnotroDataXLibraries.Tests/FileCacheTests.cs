/*
 * Tests how a file cache sits in front of a library opened from a runtime-service reference. The
 * remote library first gets a "Part" type and one entity. A read-only read through XLibFileCache
 * must then find that entity and leave a ".cache" file, named after the remote reference's Id, in
 * a temp folder. A second entity written through the cache must reach the remote library and also
 * show up in a later read through the cache. The folder is unique to each test instance and is
 * removed in Dispose.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Melnotro.Data.XLibraries.Caching;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.LocalLibrary;
using Xunit;

namespace Melnotro.Data.XLibraries.Tests
{
    public class FileCacheTests : IDisposable
    {
        /// <summary>
        /// A new Guid per instance keeps parallel test runs apart; the test never creates this
        /// folder itself, so Dispose checks that it exists before deleting it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "xlib-cache-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        /// <summary>
        /// Properties is an empty array rather than null, so the entity carries no values.
        /// </summary>
        private static EntityDto Entity(Guid id, Guid typeId) => new EntityDto { Id = id, TypeId = typeId, Properties = new PropertyValueDto[0] };

        [Fact]
        public async Task Reads_come_from_a_cache_file_of_the_remote_library_and_writes_reach_the_remote_and_refresh_the_cache()
        {
            // The reference's Id is later used as the cache file name, so the same reference
            // object must be used for the remote library and for the file check.
            var remoteReference = XLibRuntimeLibraryUriHelper.GetLibraryReference(
                XLibRuntimeLibraryUriHelper.CreateXLibRuntimeServiceUri("Remote", Guid.NewGuid(), Guid.NewGuid()));
            var remote = await XLibLocalLibrary.Create(remoteReference, null);
            Guid typeId = Guid.NewGuid(), first = Guid.NewGuid(), second = Guid.NewGuid();
            using (var unitOfWork = await remote.BeginUnitOfWork())
            {
                // The type goes in before the entity that uses it, and Complete commits both in
                // one unit of work.
                await unitOfWork.Types.Create(new TypeDto { Id = typeId, TypeName = "Part", Properties = new PropertyDto[0] });
                await unitOfWork.Entities.Create(Entity(first, typeId));
                await unitOfWork.Complete();
            }

            var cache = await XLibFileCache.Create(remote, new XLibCacheOptions { LocalCachePath = folder }, null);
            using (var unitOfWork = await cache.BeginUnitOfWork(true))
            {
                // Passing true opens a read-only unit of work; this read has to go through the
                // cache to reach the remote data.
                Assert.NotNull(await unitOfWork.Entities.Get(first));
                await unitOfWork.Complete();
            }
            // The check only looks for the entity's Guid text somewhere in the file, not for any
            // particular layout.
            Assert.Contains(first.ToString(), File.ReadAllText(Path.Combine(folder, remoteReference.Id + ".cache")));

            using (var unitOfWork = await cache.BeginUnitOfWork())
            {
                await unitOfWork.Entities.Create(Entity(second, typeId));
                await unitOfWork.Complete();
            }
            // Reading the remote library directly shows that the write through the cache reached
            // it.
            using (var unitOfWork = await remote.BeginUnitOfWork(true))
            {
                Assert.NotNull(await unitOfWork.Entities.Get(second));
            }
            using (var unitOfWork = await cache.BeginUnitOfWork(true))
            {
                Assert.NotNull(await unitOfWork.Entities.Get(second));
            }
        }
    }
}
