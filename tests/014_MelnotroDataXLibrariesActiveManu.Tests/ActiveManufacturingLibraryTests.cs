/*
 * Tests the strong-type mapping of the active manufacturing library for a PCB and its layers. Both
 * tests declare AmfPcbLayer and AmfPcbInfo types under the classes' own EntityTypeId values. Each
 * declares a "Layers" property holding a collection of EntityReference limited to the layer type.
 * The first test stores a board and two layers in a runtime library and reads them back. It then
 * maps the board DTO with the strong-type provider and checks that the layers resolve to
 * AmfPcbLayer objects in stored order. The second test builds a board in memory, adds a layer, and
 * checks the DTO stores the layer's id as a reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.LocalLibrary;
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Infrastructure.Collections;
using Xunit;

namespace Melnotro.Data.XLibraries.Tests
{
    public class ActiveManufacturingLibraryTests
    {
        /// <summary>
        /// The property type is written in the serializer's own type-name form, the same form the
        /// library uses when it reads values.
        /// </summary>
        private static PropertyDto Property(string name, Type type) =>
            new PropertyDto { Name = name, Type = XLibSerializationHelper.DefaultValueSerializer.TypeToString(type) };

        /// <summary>
        /// The value is serialized with the same default serializer, so the library and the strong
        /// types can read it back.
        /// </summary>
        private static PropertyValueDto Value(string name, object value) =>
            new PropertyValueDto { Name = name, Value = XLibSerializationHelper.DefaultValueSerializer.Serialize(value) };

        [Fact]
        public async Task A_board_read_back_from_the_library_gives_its_layers_as_typed_references_in_order()
        {
            var reference = XLibRuntimeLibraryUriHelper.GetLibraryReference(
                XLibRuntimeLibraryUriHelper.CreateXLibRuntimeServiceUri("Manufacturing", Guid.NewGuid(), Guid.NewGuid()));
            Guid board = Guid.NewGuid(), top = Guid.NewGuid(), bottom = Guid.NewGuid();

            var types = new[]
            {
                new TypeDto { Id = AmfPcbLayer.EntityTypeId, TypeName = "AmfPcbLayer", Properties = new[] { Property("Name", typeof(string)) } },
                new TypeDto { Id = AmfPcbInfo.EntityTypeId, TypeName = "AmfPcbInfo", Properties = new[]
                {
                    Property("Name", typeof(string)),
                    new PropertyDto { Name = "Layers", Type = XLibSerializationHelper.DefaultValueSerializer.TypeToString(typeof(EntityReference)),
                        IsCollection = true, ExtensibleTypeId = AmfPcbLayer.EntityTypeId }
                } }
            };

            using (var library = (IDisposable)await XLibLocalLibrary.Create(reference, null))
            {
                using (var unitOfWork = await ((IXLibrary)library).BeginUnitOfWork())
                {
                    await unitOfWork.Types.CreateMany(types);
                    await unitOfWork.Entities.CreateMany(new[]
                    {
                        new EntityDto { Id = top, TypeId = AmfPcbLayer.EntityTypeId, Properties = new[] { Value("Name", "Top") } },
                        new EntityDto { Id = bottom, TypeId = AmfPcbLayer.EntityTypeId, Properties = new[] { Value("Name", "Bottom") } },
                        new EntityDto { Id = board, TypeId = AmfPcbInfo.EntityTypeId, Properties = new[]
                        {
                            Value("Name", "Controller"),
                            Value("Layers", new List<EntityReference> { new EntityReference(top, "Top"), new EntityReference(bottom, "Bottom") })
                        } }
                    });
                    await unitOfWork.Complete();
                }

                using (var unitOfWork = await ((IXLibrary)library).BeginUnitOfWork(true))
                {
                    var entities = await unitOfWork.Entities.GetMany(new[] { board, top, bottom });
                    // The provider is built from the same TypeDto array that was stored, through
                    // LibraryTypeMetadataProvider.
                    var strongTypes = MelnotroActiveManufacturingLibrary.StrongTypeProviderFactory
                        .GetStrongTypeProvider(new LibraryTypeMetadataProvider(types), null);

                    // Passing the fetched entities as referencedEntities lets the layer references
                    // resolve to their entities. An empty collection keyed by Id is passed
                    // alongside them.
                    var pcb = Assert.IsType<AmfPcbInfo>(strongTypes.GetEntity(entities[board],
                        new HashedCollection<Guid, IEntity>(x => x.Id), referencedEntities: entities.Values));

                    Assert.Equal("Controller", pcb.Name);
                    // The layer names must come back in the order of the stored list.
                    Assert.Equal(new[] { "Top", "Bottom" }, pcb.Layers.Select(x => x.Entity.Name));
                    Assert.All(pcb.Layers, x => Assert.IsType<AmfPcbLayer>(x.Entity));
                }
            }
        }
    
        [Fact]
        public void Layers_added_to_a_new_board_are_kept_as_references_in_its_record()
        {
            var types = new[]
            {
                new TypeDto { Id = AmfPcbLayer.EntityTypeId, TypeName = "AmfPcbLayer", Properties = new[] { Property("Name", typeof(string)) } },
                new TypeDto { Id = AmfPcbInfo.EntityTypeId, TypeName = "AmfPcbInfo", Properties = new[]
                {
                    new PropertyDto { Name = "Layers", Type = XLibSerializationHelper.DefaultValueSerializer.TypeToString(typeof(EntityReference)),
                        IsCollection = true, ExtensibleTypeId = AmfPcbLayer.EntityTypeId }
                } }
            };
            // No library is opened here; the provider works from the type metadata alone.
            var strongTypes = MelnotroActiveManufacturingLibrary.StrongTypeProviderFactory.GetStrongTypeProvider(new LibraryTypeMetadataProvider(types), null);
            var layer = strongTypes.CreateEntity<AmfPcbLayer>();
            layer.Name = "Top";
            var pcb = strongTypes.CreateEntity<AmfPcbInfo>();

            pcb.Layers.Add(new EntityReference<IAmfPcbLayer>(layer));

            var stored = pcb.ToDto().Properties.Single(x => x.Name == "Layers");
            // The stored "Layers" value deserializes to an enumerable, which is cast to
            // EntityReference so that only the ids are compared.
            var references = ((System.Collections.IEnumerable)XLibSerializationHelper.DefaultValueSerializer.Deserialize(stored.Value)).Cast<EntityReference>().ToList();
            Assert.Equal(new[] { layer.Id }, references.Select(x => x.Id));
            // The board keeps the same layer instance it was given, not a copy.
            Assert.Same(layer, pcb.Layers.Single().Entity);
        }
    }
}
