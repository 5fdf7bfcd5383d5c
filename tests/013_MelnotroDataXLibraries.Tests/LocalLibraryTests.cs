/*
 * Checks that a file-backed library saves types and entities and reads them back. xUnit builds a
 * new instance for each test, so each test gets its own temp folder: the constructor creates it
 * and Dispose deletes it. A test writes through a unit of work and calls Complete. It then opens a
 * second library over the same file to see what was stored. The last test cuts the saved file
 * short and checks that a failed load leaves the file's text as it was.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.LocalLibrary;
using Melnotro.Data.XLibraries.Serialization;
using Xunit;

namespace Melnotro.Data.XLibraries.Tests
{
    public class LocalLibraryTests : IDisposable
    {
        /// <summary>
        /// One fixed type id is used for writing and reading, so entities written in one library
        /// still find their type after the file is reopened.
        /// </summary>
        private static readonly Guid ResistorTypeId = new Guid("6f1d3c51-2a4e-4b8e-9d55-0c2f4e7a9b10");
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each test instance gets a folder
        /// that no other run shares.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "xlib-tests-" + Guid.NewGuid().ToString("N"));

        public LocalLibraryTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // The delete is recursive, so library files the test wrote are removed along with the
            // folder.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Only the file name varies between references; Id, KindId and the Name "Parts" stay
        /// fixed, and the name checks below compare against "Parts".
        /// </summary>
        private XLibraryReference FileReference(string fileName) => new XLibraryReference
        {
            Id = new Guid("0b8f8a7e-4c1d-4d3e-8f6a-2b9c1d0e5f77"),
            KindId = new Guid("11111111-2222-3333-4444-555555555555"),
            Name = "Parts",
            Uri = new Uri(Path.Combine(folder, fileName))
        };

        /// <summary>
        /// The value goes through the default serializer, so reading it back gives a typed object:
        /// 2 comes back as the integer 2 that the assertion on Pins expects.
        /// </summary>
        private static PropertyValueDto Value(string name, object value) =>
            new PropertyValueDto { Name = name, Value = XLibSerializationHelper.DefaultValueSerializer.Serialize(value) };

        [Fact]
        public async Task Entities_written_in_a_unit_of_work_are_saved_to_the_file_and_read_back_by_a_new_library()
        {
            var reference = FileReference("parts.xlib");
            var r1 = Guid.NewGuid();
            var r2 = Guid.NewGuid();

            // The created library is cast to IDisposable for the using block and back to IXLibrary
            // for calls; the inner using disposes the unit of work before the library.
            using (var library = (IDisposable)await XLibLocalLibrary.Create(reference, null))
            using (var unitOfWork = await ((IXLibrary)library).BeginUnitOfWork())
            {
                await unitOfWork.Types.Create(new TypeDto
                {
                    Id = ResistorTypeId,
                    TypeName = "Resistor",
                    DisplayName = new[] { new StringResourceDto { Culture = "en", Value = "Resistor" } },
                    Properties = new[]
                    {
                        new PropertyDto { Name = "Value", Type = "System.String" },
                        new PropertyDto { Name = "Pins", Type = "System.Int32" }
                    }
                });
                await unitOfWork.Entities.CreateMany(new[]
                {
                    new EntityDto { Id = r1, TypeId = ResistorTypeId, Properties = new[] { Value("Value", "10k"), Value("Pins", 2) } },
                    new EntityDto { Id = r2, TypeId = ResistorTypeId, Properties = new[] { Value("Value", "4.7k") } }
                });
                // The file is read below only after both usings have disposed the unit of work and
                // the library.
                await unitOfWork.Complete();
            }

            var text = File.ReadAllText(reference.Uri.LocalPath);
            // The check looks only for the text "XLibrary" in the file, not at its layout.
            Assert.Contains("XLibrary", text);

            using (var reopened = (IDisposable)await XLibLocalLibrary.Create(reference, null))
            using (var unitOfWork = await ((IXLibrary)reopened).BeginUnitOfWork(true))
            {
                var types = await unitOfWork.Types.GetMany(new[] { ResistorTypeId });
                // The names are sorted before comparing, so the order in which properties come
                // back does not matter.
                Assert.Equal(new[] { "Pins", "Value" }, types[ResistorTypeId].Properties.Select(x => x.Name).OrderBy(x => x));

                var entities = await unitOfWork.Entities.GetMany(new[] { r1, r2 });
                var first = entities[r1].Properties.ToDictionary(x => x.Name, x => XLibSerializationHelper.DefaultValueSerializer.Deserialize(x.Value));
                Assert.Equal("10k", first["Value"]);
                Assert.Equal(2, first["Pins"]);
                // r2 was created with only a Value property, so Single also fails if a Pins
                // property was added to it.
                Assert.Equal("4.7k", XLibSerializationHelper.DefaultValueSerializer.Deserialize(entities[r2].Properties.Single().Value));
                // The reopened library reports the reference's Name, "Parts", read from the file
                // it opened.
                Assert.Equal("Parts", ((IXLibraryReference)reopened).Name);
            }
        }

        [Fact]
        public async Task A_library_opened_at_another_location_through_a_copied_reference_keeps_the_library_name()
        {
            // The copy constructor takes the parts.xlib reference but points it at copy.xlib, so
            // the library is written to the second file.
            var copy = new XLibraryReference(FileReference("parts.xlib"), new Uri(Path.Combine(folder, "copy.xlib")));
            using (var library = (IDisposable)await XLibLocalLibrary.Create(copy, null))
            using (var unitOfWork = await ((IXLibrary)library).BeginUnitOfWork())
            {
                await unitOfWork.Types.Create(new TypeDto { Id = ResistorTypeId, TypeName = "Resistor", Properties = new[] { new PropertyDto { Name = "Value", Type = "System.String" } } });
                await unitOfWork.Complete();
            }

            // A fresh reference to copy.xlib reopens the file that was written through the copied
            // reference.
            using (var reopened = (IDisposable)await XLibLocalLibrary.Create(FileReference("copy.xlib"), null))
            {
                Assert.Equal("Parts", ((IXLibraryReference)reopened).Name);
            }
        }

        [Fact]
        public async Task A_library_file_that_fails_to_load_is_left_as_it_is()
        {
            var reference = FileReference("parts.xlib");
            using (var library = (IDisposable)await XLibLocalLibrary.Create(reference, null))
            using (var unitOfWork = await ((IXLibrary)library).BeginUnitOfWork())
            {
                await unitOfWork.Types.Create(new TypeDto { Id = ResistorTypeId, TypeName = "Resistor", Properties = new[] { new PropertyDto { Name = "Value", Type = "System.String" } } });
                await unitOfWork.Entities.Create(new EntityDto { Id = Guid.NewGuid(), TypeId = ResistorTypeId, Properties = new[] { Value("Value", "10k") } });
                await unitOfWork.Complete();
            }
            var text = File.ReadAllText(reference.Uri.LocalPath);
            // Cutting at the first "</Data>" drops that tag and everything after it, leaving a
            // document that cannot be read.
            var cut = text.Substring(0, text.IndexOf("</Data>"));
            File.WriteAllText(reference.Uri.LocalPath, cut);

            // Any exception type passes, so the test does not tie itself to one error class.
            await Assert.ThrowsAnyAsync<Exception>(() => XLibLocalLibrary.Create(reference, null));

            // The file must still hold exactly the cut text, so a failed load must not rewrite,
            // repair or replace it.
            Assert.Equal(cut, File.ReadAllText(reference.Uri.LocalPath));
        }
    }
}
