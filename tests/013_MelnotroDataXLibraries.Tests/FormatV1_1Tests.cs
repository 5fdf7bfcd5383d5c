/*
 * Checks that XLibLocalLibrary can still read a library file written in serializer format 1.1. The
 * test writes a hand-made document to a temp ".xlib" file, with one "Resistor" type and one entity
 * carrying String, Int32 and length DimValue properties. It then opens the file read-only and
 * reads the type's property names. Each stored value is turned back into a typed object with the
 * default value serializer and compared. Dispose removes the file.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.LocalLibrary;
using Melnotro.Data.XLibraries.Serialization;
using Xunit;

namespace Melnotro.Data.XLibraries.Tests
{
    public class FormatV1_1Tests : IDisposable
    {
        private readonly string file = Path.Combine(Path.GetTempPath(), "xlib-v11-" + Guid.NewGuid().ToString("N") + ".xlib");

        /// <summary>
        /// File.Delete does not throw when the file is missing, so a test that failed before
        /// writing still cleans up quietly.
        /// </summary>
        public void Dispose() => File.Delete(file);

        [Fact]
        public async Task A_library_saved_in_format_1_1_is_read_with_its_types_and_typed_values()
        {
            var libraryId = Guid.NewGuid();
            var typeId = Guid.NewGuid();
            var entityId = Guid.NewGuid();
            // Format 1.1: the 1.2 document form with SerializerVersion 1.1 and single typed values.
            File.WriteAllText(file,
$@"<ExtensibleLibrary xmlns=""http://melnotro.example/ns/Data/XLibraries"" SerializerVersion=""1.1.0.0""
    LibraryId=""{libraryId}"" LibraryKindId=""{Guid.NewGuid()}"" Version=""1.0.0.0"" Name=""Old parts"">
  <Schema>
    <Type Id=""{typeId}"" Name=""Resistor"">
      <Properties>
        <Property Name=""Value"" Type=""String"" />
        <Property Name=""Pins"" Type=""Int32"" />
        <Property Name=""Height"" Type=""DimValue"" Dimension=""Length"" />
      </Properties>
    </Type>
  </Schema>
  <Data>
    <Entity Id=""{entityId}"" TypeId=""{typeId}"">
      <Property Name=""Value"" Type=""String"">10k</Property>
      <Property Name=""Pins"" Type=""Int32"">2</Property>
      <Property Name=""Height"" Type=""DimValue"" Dimension=""Length"">1.5mm</Property>
    </Entity>
  </Data>
</ExtensibleLibrary>");

            // The reference uses the same id that the document declares as LibraryId, and
            // IsReadOnly is true.
            var reference = new XLibraryReference { Id = libraryId, Name = "Old parts", Uri = new Uri(file), IsReadOnly = true };
            // The library is cast to IDisposable for the using block, and back to IXLibrary to
            // begin a read-only unit of work.
            using (var library = (IDisposable)await XLibLocalLibrary.Create(reference, null))
            using (var unitOfWork = await ((IXLibrary)library).BeginUnitOfWork(true))
            {
                // GetMany returns a dictionary keyed by type id, so the one type is picked out by
                // its id.
                var type = (await unitOfWork.Types.GetMany(new[] { typeId }))[typeId];
                // The names are sorted before the comparison, so the order in which properties
                // come back does not matter.
                Assert.Equal(new[] { "Height", "Pins", "Value" }, type.Properties.Select(x => x.Name).OrderBy(x => x));

                // Each property's serialized value is deserialized into a CLR object and keyed by
                // property name; for example "Pins" becomes the boxed int 2.
                var values = (await unitOfWork.Entities.Get(entityId)).Properties
                    .ToDictionary(x => x.Name, x => XLibSerializationHelper.DefaultValueSerializer.Deserialize(x.Value));
                Assert.Equal("10k", values["Value"]);
                Assert.Equal(2, values["Pins"]);
                Assert.Equal(Dimension.Length, ((DimValue)values["Height"]).DimUnit.Dimension);
                // Comparing to 6 decimal places allows for floating-point rounding of the parsed
                // 1.5.
                Assert.Equal(1.5, ((DimValue)values["Height"]).Value, 6);
            }
        }
    }
}
