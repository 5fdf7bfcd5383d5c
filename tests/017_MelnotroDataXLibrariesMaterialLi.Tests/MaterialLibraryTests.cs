/*
 * Builds a strong type provider for material types from two in-memory type records and creates a
 * copper plating material through it. The test sets the material's properties, stores the type
 * records and the material's DTO in a fresh local library, then reads the entity back in a second
 * unit of work. It converts the entity back to its typed class and checks each value, the colour
 * included.
 */
using System;
using System.Numerics;
using System.Threading.Tasks;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.LocalLibrary;
using Melnotro.Data.XLibraries.MaterialLibrary;
using Melnotro.Data.XLibraries.Serialization;
using Xunit;

namespace Melnotro.Data.XLibraries.Tests
{
    public class MaterialLibraryTests
    {
        private static PropertyDto Property(string name, Type type) =>
            new PropertyDto { Name = name, Type = XLibSerializationHelper.DefaultValueSerializer.TypeToString(type) };

        [Fact]
        public async Task A_material_made_and_set_through_its_typed_class_is_stored_and_read_back_with_its_colour()
        {
            // A new library id and service id each run, so no earlier library is reused.
            var reference = XLibRuntimeLibraryUriHelper.GetLibraryReference(
                XLibRuntimeLibraryUriHelper.CreateXLibRuntimeServiceUri("Materials", Guid.NewGuid(), Guid.NewGuid()));
            // Name and Thickness belong to the base material type; Process and Color exist only on
            // the derived plating type.
            var types = new[]
            {
                new TypeDto { Id = PcbLayerMaterial.EntityTypeId, TypeName = "PcbLayerMaterial",
                    Properties = new[] { Property("Name", typeof(string)), Property("Thickness", typeof(LengthValue)) } },
                new TypeDto { Id = CopperPlatingLayerMaterial.EntityTypeId, BaseTypeId = PcbLayerMaterial.EntityTypeId, TypeName = "CopperPlatingLayerMaterial",
                    Properties = new[] { Property("Process", typeof(string)), Property("Color", typeof(Color8)) } }
            };
            // The provider is built before any library exists, from the same records stored below,
            // so the typed object and the stored types describe the same properties.
            var strongTypes = MelnotroMaterialLibrary.StrongTypeProviderFactory.GetStrongTypeProvider(new LibraryTypeMetadataProvider(types), null);

            // The entity is created and filled in memory; its Id is read later to fetch the stored
            // record back.
            var plating = strongTypes.CreateEntity<CopperPlatingLayerMaterial>();
            plating.Name = "Copper 25um";
            plating.Process = "Electroless";
            plating.Color = new Color8(184, 115, 51, 255);

            using (var library = (IDisposable)await XLibLocalLibrary.Create(reference, null))
            {
                using (var unitOfWork = await ((IXLibrary)library).BeginUnitOfWork())
                {
                    await unitOfWork.Types.CreateMany(types);
                    // ToDto turns the typed object into the EntityDto record the library stores.
                    await unitOfWork.Entities.Create(plating.ToDto());
                    await unitOfWork.Complete();
                }

                using (var unitOfWork = await ((IXLibrary)library).BeginUnitOfWork(true))
                {
                    var stored = strongTypes.GetEntity(await unitOfWork.Entities.Get(plating.Id));

                    var material = Assert.IsType<CopperPlatingLayerMaterial>(stored);
                    Assert.Equal("Copper 25um", material.Name);
                    Assert.Equal("Electroless", material.Process);
                    Assert.Equal(new Color8(184, 115, 51, 255), material.Color);
                    // Material is never set, so it reads back as null.
                    Assert.Null(material.Material);
                    Assert.Equal(CopperPlatingLayerMaterial.EntityTypeId, material.TypeId);
                }
            }
        }
    }
}
