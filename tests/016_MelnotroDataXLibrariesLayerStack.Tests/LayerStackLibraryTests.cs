/*
 * Builds a local library holding an abstract layer type, a derived physical layer type and one
 * layer record, dumps it to a memory stream and restores the dump into a second library. It then
 * reads the restored type and entity records and turns the entity into its typed layer class
 * through the layer stack strong type provider. Both libraries share one library id and differ by
 * name and service id.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.LayerStackLibrary;
using Melnotro.Data.XLibraries.LocalLibrary;
using Melnotro.Data.XLibraries.Serialization;
using Xunit;

namespace Melnotro.Data.XLibraries.Tests
{
    public class LayerStackLibraryTests
    {
        /// <summary>
        /// Shared by every reference this test makes, so the original library and its copy carry
        /// the same library id.
        /// </summary>
        private static readonly Guid LibraryId = new Guid("2b167304-e7e7-4427-ab01-4c514e78ab09");

        /// <summary>
        /// Builds a runtime service URI from the name, the shared library id and a fresh Guid for
        /// each call, then derives the library reference from it.
        /// </summary>
        private static IXLibraryReference RuntimeReference(string name) => XLibRuntimeLibraryUriHelper.GetLibraryReference(
            XLibRuntimeLibraryUriHelper.CreateXLibRuntimeServiceUri(name, LibraryId, Guid.NewGuid()));

        /// <summary>
        /// Values go through the same default serializer that the property metadata uses to decode
        /// types, so stored text and declared types agree.
        /// </summary>
        private static PropertyValueDto Value(string name, object value) =>
            new PropertyValueDto { Name = name, Value = XLibSerializationHelper.DefaultValueSerializer.Serialize(value) };

        private static PropertyDto Property(string name, Type type) =>
            new PropertyDto { Name = name, Type = XLibSerializationHelper.DefaultValueSerializer.TypeToString(type) };

        [Fact]
        public async Task A_layer_stored_in_a_library_is_read_back_as_its_typed_layer_class()
        {
            var layerId = Guid.NewGuid();
            var dump = new MemoryStream();
            using (var library = (IDisposable)await XLibLocalLibrary.Create(RuntimeReference("Layers"), null))
            {
                using (var unitOfWork = await ((IXLibrary)library).BeginUnitOfWork())
                {
                    // "Comment" is declared only on the abstract base type, while the entity below
                    // sets it, so reading it back depends on inherited properties being resolved.
                    await unitOfWork.Types.CreateMany(new[]
                    {
                        new TypeDto { Id = AbstractLayer.EntityTypeId, TypeName = "AbstractLayer", IsAbstract = true, Properties = new[] { Property("Comment", typeof(string)) } },
                        new TypeDto { Id = PhysicalLayer.EntityTypeId, BaseTypeId = AbstractLayer.EntityTypeId, TypeName = "PhysicalLayer",
                            Properties = new[] { Property("Thickness", typeof(LengthValue)), Property("Material", typeof(string)), Property("Note", typeof(string)) } }
                    });
                    // "Note" is declared but never given a value, which the test later expects to
                    // read as null.
                    await unitOfWork.Entities.Create(new EntityDto
                    {
                        Id = layerId, TypeId = PhysicalLayer.EntityTypeId,
                        Properties = new[] { Value("Comment", "core"), Value("Material", "FR-4"), Value("Thickness", new LengthValue(1.2, LengthUnit.Millimetre)) }
                    });
                    await unitOfWork.Complete();
                }
                // The dump is taken in a separate unit of work, opened with true, after the
                // writing one has been completed and disposed.
                using (var unitOfWork = await ((IXLibrary)library).BeginUnitOfWork(true))
                {
                    await unitOfWork.CreateDump(dump);
                }
            }

            // CreateDump leaves the stream positioned at its end, and RestoreDump reads from the
            // current position, so the stream is rewound first.
            dump.Position = 0;
            using (var copy = (IDisposable)await XLibLocalLibrary.Create(RuntimeReference("Layers copy"), null))
            using (var unitOfWork = await ((IXLibrary)copy).BeginUnitOfWork())
            {
                await unitOfWork.RestoreDump(dump);
                var types = await unitOfWork.Types.GetMany(new[] { AbstractLayer.EntityTypeId, PhysicalLayer.EntityTypeId });
                var entity = await unitOfWork.Entities.Get(layerId);

                // The metadata provider is built from the types read back from the copy, not from
                // the TypeDto objects created above, so the dump's type records are what gets
                // tested.
                var strongTypes = MelnotroLayerStackLibrary.StrongTypeProviderFactory.GetStrongTypeProvider(new LibraryTypeMetadataProvider(types.Values), null);
                var layer = Assert.IsType<PhysicalLayer>(strongTypes.GetEntity(entity));

                Assert.Equal("core", layer.Comment);
                Assert.Equal("FR-4", layer.Material);
                Assert.True(layer.Thickness == new LengthValue(1.2, LengthUnit.Millimetre));
                Assert.Null(layer.Note);
                // The entity id survives the dump and restore and is reached through the
                // IPhysicalLayer reference.
                Assert.Equal(layerId, ((IPhysicalLayer)layer).Reference.Id);
            }
        }
    }
}
