/*
 * Checks the file rules of XLibLocalLibrary, using a temp folder made for each test. An empty
 * library file is restored from its ".bak" backup, or opens empty when no backup exists. A dump
 * from a library with a different id is refused and the current contents stay. Writes are refused
 * for read-only units of work and read-only references, and a unit of work left without Complete
 * is not kept. A runtime library copied into a file library with the same id is saved to that
 * file. The shared helpers build references with a fixed default id, add one "Part" entity, and
 * count entities.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.LocalLibrary;
using Xunit;

namespace Melnotro.Data.XLibraries.Tests
{
    public class LocalLibraryRulesTests : IDisposable
    {
        /// <summary>
        /// The folder is created in the constructor and deleted recursively in Dispose, so every
        /// file the tests make goes with it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "xlib-rules-" + Guid.NewGuid().ToString("N"));
        private readonly Guid typeId = Guid.NewGuid();

        public LocalLibraryRulesTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// When no id is passed, every reference gets the same fixed id. That is why the dump test
        /// gives "other" a new id, and why the copy test's runtime source matches the destination.
        /// </summary>
        private XLibraryReference Reference(string file, Guid? id = null, bool isReadOnly = false) => new XLibraryReference
        {
            Id = id ?? new Guid("5d0c2a8e-0e51-4d8f-a0a9-6b1c6c2f4a10"), Name = "Rules", IsReadOnly = isReadOnly,
            Uri = new Uri(Path.Combine(folder, file))
        };

        /// <summary>
        /// The "Part" type is created in the same unit as the entity and committed with it, so the
        /// entity's TypeId always refers to a stored type.
        /// </summary>
        private async Task AddEntity(IXLibrary library, Guid entityId)
        {
            using (var unitOfWork = await library.BeginUnitOfWork())
            {
                await unitOfWork.Types.CreateMany(new[] { new TypeDto { Id = typeId, TypeName = "Part", Properties = new PropertyDto[0] } });
                await unitOfWork.Entities.Create(new EntityDto { Id = entityId, TypeId = typeId, Properties = new PropertyValueDto[0] });
                await unitOfWork.Complete();
            }
        }

        /// <summary>
        /// A read-only unit of work is enough; Items is counted with LINQ's Count.
        /// </summary>
        private static async Task<int> CountEntities(IXLibrary library)
        {
            using (var unitOfWork = await library.BeginUnitOfWork(true))
            {
                return unitOfWork.Entities.Items.Count();
            }
        }

        [Fact]
        public async Task An_empty_library_file_is_loaded_from_its_backup_and_without_backup_starts_empty()
        {
            var entityId = Guid.NewGuid();
            var reference = Reference("parts.xlib");
            // The library is opened and disposed at once, with nothing written in between.
            using ((IDisposable)await XLibLocalLibrary.Create(reference, null))
            {
            }
            var library = await XLibLocalLibrary.Create(reference, null);
            await AddEntity(library, entityId);
            ((IDisposable)library).Dispose();

            // The saved file is copied next to itself with a ".bak" extension, and then the main
            // file is emptied. After that, the backup is the only place the entity can come from.
            File.Copy(reference.Uri.LocalPath, Path.ChangeExtension(reference.Uri.LocalPath, ".bak"), true);
            File.WriteAllText(reference.Uri.LocalPath, "");
            using (var restored = (IDisposable)await XLibLocalLibrary.Create(reference, null))
            {
                // A count of 1 shows that the entity was loaded from the backup.
                Assert.Equal(1, await CountEntities((IXLibrary)restored));
            }

            var fresh = Reference("fresh.xlib");
            File.WriteAllText(fresh.Uri.LocalPath, "");
            // "fresh.xlib" has no backup, so the empty file opens as an empty library. The Name
            // still comes from the reference ("Rules").
            using (var empty = (IDisposable)await XLibLocalLibrary.Create(fresh, null))
            {
                Assert.Equal(0, await CountEntities((IXLibrary)empty));
                Assert.Equal("Rules", ((IXLibraryReference)empty).Name);
            }
        }

        [Fact]
        public async Task A_dump_of_another_library_is_refused_and_the_contents_stay()
        {
            var target = await XLibLocalLibrary.Create(Reference("target.xlib"), null);
            await AddEntity(target, Guid.NewGuid());
            // Giving this library a new id is what makes its dump foreign to "target".
            var other = await XLibLocalLibrary.Create(Reference("other.xlib", Guid.NewGuid()), null);
            await AddEntity(other, Guid.NewGuid());

            var dump = new MemoryStream();
            using (var unitOfWork = await other.BeginUnitOfWork(true))
            {
                await unitOfWork.CreateDump(dump);
            }
            // The stream is rewound so that RestoreDump reads the dump from its start.
            dump.Position = 0;

            using (var unitOfWork = await target.BeginUnitOfWork())
            {
                var error = await Assert.ThrowsAnyAsync<Exception>(() => unitOfWork.RestoreDump(dump));
                Assert.Contains("Invalid library Id", error.Message);
            }
            // The refused restore leaves the target's one entity in place.
            Assert.Equal(1, await CountEntities(target));
        }

        [Fact]
        public async Task A_read_only_library_or_unit_of_work_refuses_writes_and_unfinished_work_is_not_kept()
        {
            var reference = Reference("parts.xlib");
            var library = await XLibLocalLibrary.Create(reference, null);
            using (var unitOfWork = await library.BeginUnitOfWork(true))
            {
                // A read-only unit of work (true) refuses SetName with an
                // InvalidOperationException.
                await Assert.ThrowsAnyAsync<InvalidOperationException>(() => unitOfWork.SetName("Other"));
            }
            // Complete is never called here, so the created entity is dropped when the unit is
            // disposed, and the count stays 0.
            using (var unitOfWork = await library.BeginUnitOfWork())
            {
                await unitOfWork.Entities.Create(new EntityDto { Id = Guid.NewGuid(), TypeId = typeId, Properties = new PropertyValueDto[0] });
            }
            Assert.Equal(0, await CountEntities(library));
            ((IDisposable)library).Dispose();

            // Here the reference itself is read-only, so even a default BeginUnitOfWork call
            // fails, with "readonly" in the message.
            using (var readOnly = (IDisposable)await XLibLocalLibrary.Create(Reference("parts.xlib", isReadOnly: true), null))
            {
                var error = await Assert.ThrowsAnyAsync<Exception>(() => ((IXLibrary)readOnly).BeginUnitOfWork());
                Assert.Contains("readonly", error.Message);
            }
        }
    
        [Fact]
        public async Task A_library_copied_into_a_file_library_of_the_same_id_is_saved_there()
        {
            var entityId = Guid.NewGuid();
            // Reference("x") is used only for its fixed default id. The runtime source therefore
            // has the same id as the "copy.xlib" destination.
            var source = await XLibLocalLibrary.Create(XLibRuntimeLibraryUriHelper.GetLibraryReference(
                XLibRuntimeLibraryUriHelper.CreateXLibRuntimeServiceUri("Rules", Reference("x").Id, Guid.NewGuid())), null);
            await AddEntity(source, entityId);
            var destinationReference = Reference("copy.xlib");
            var destination = await XLibLocalLibrary.Create(destinationReference, null);

            // The destination is disposed and then reopened from its file, which shows the copied
            // entity was written to disk.
            await XLibUtils.CopyLibraryAsync(source, destination, default(System.Threading.CancellationToken));
            ((IDisposable)destination).Dispose();

            using (var reopened = (IDisposable)await XLibLocalLibrary.Create(destinationReference, null))
            {
                Assert.Equal(1, await CountEntities((IXLibrary)reopened));
            }
        }
    }
}
