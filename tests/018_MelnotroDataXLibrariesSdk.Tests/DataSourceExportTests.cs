/*
 * Tests that a library-backed data source is exported to host-facing interfaces and that host type
 * metadata can be imported back. Each test writes a file library with one "Resistor" type and one
 * entity, configures a DI container with a proxy factory and a local proxy provider, and points an
 * XLibraryDataSource at the file. The tests then query through the exported interfaces, passing
 * ids as text, and check entities, types and property metadata.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.LocalLibrary;
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Composition.Unity;
using EDP;
using Xunit;

namespace Melnotro.Data.XLibraries.Sdk.Tests
{
    public class DataSourceExportTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own temp file; Dispose
        /// removes it and any ".bak" file beside it.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), "xlib-sdk-" + Guid.NewGuid().ToString("N") + ".xlib");

        public void Dispose()
        {
            File.Delete(file);
            File.Delete(file + ".bak");
        }

        private readonly Guid typeId = Guid.NewGuid();
        private readonly Guid entityId = Guid.NewGuid();

        private async Task<XLibraryDataSource> OpenDataSource(IDIContainer container)
        {
            // A plain file URI makes the local library live in the temp file.
            var reference = new XLibraryReference { Id = Guid.NewGuid(), Name = "Parts", Uri = new Uri(file) };
            using (var library = (IDisposable)await XLibLocalLibrary.Create(reference, null))
            using (var unitOfWork = await ((IXLibrary)library).BeginUnitOfWork())
            {
                await unitOfWork.Types.Create(new TypeDto
                {
                    Id = typeId,
                    TypeName = "Resistor",
                    Properties = new[] { new PropertyDto { Name = "Value", Type = "System.String", IsOptional = true } }
                });
                await unitOfWork.Entities.Create(new EntityDto
                {
                    Id = entityId,
                    TypeId = typeId,
                    Properties = new[] { new PropertyValueDto { Name = "Value", Value = XLibSerializationHelper.DefaultValueSerializer.Serialize("10k") } }
                });
                // The records are completed and the library disposed before the data source opens
                // the same file.
                await unitOfWork.Complete();
            }

            // The container registers itself as IDIContainer, and the local proxy provider is
            // registered under the name "local".
            container.Configure(config => config
                .RegisterInstance(typeof(IDIContainer), null, container, LifetimePolicy.External)
                .RegisterType(typeof(IXLibraryProxyFactory), typeof(DefaultLibraryProxyFactory), null, LifetimePolicy.Singleton)
                .RegisterType(typeof(IXLibraryProxyProvider), typeof(LocalXLibraryProxyProvider), "local", LifetimePolicy.Singleton));
            var dataSource = new XLibraryDataSource(container);
            // The single source is named "Parts" and points at the same library reference written
            // above.
            dataSource.SetSources(new[] { new SourceDefinition { Name = "Parts", LibraryReference = reference } });
            return dataSource;
        }

        [Fact]
        public async Task LibraryDataSourceIsExportedToTheHostWithItsEntitiesTypesAndPropertyMetadata()
        {
            using (var container = new UnityContainerAdapter())
            using (var factory = new XLibSdkAdapterFactory())
            {
                var dataSource = await OpenDataSource(container);

                // Ids cross to the host as text: Guids in "B" format (with braces), upper case.
                var entities = (IXLibReadOnlyList)factory.ExportObject<IEntityProvider, IXLibEntityProvider>(dataSource).Internal_GetAllEntities();
                Assert.Equal(1, entities.GetCount());
                var entity = (IXLibEntity)entities.Internal_GetItem(0);
                Assert.Equal(entityId.ToString("B").ToUpperInvariant(), entity.GetState_Id());
                var properties = (IXLibReadOnlyDictionaryByString)entity.Internal_GetState_Properties();
                Assert.Equal("10k", ((IXLibValue)properties.Internal_GetValue("Value")).GetState_StrVal());

                var types = factory.ExportObject<ITypeMetadataProvider, IXLibTypeMetadataProvider>(dataSource);
                // The query passes the type id in lower case while results come back in upper
                // case.
                var type = (IXLibTypeMetadata)types.Internal_GetTypeMetadata(typeId.ToString("B"));
                Assert.Equal("Resistor", type.GetState_TypeName());
                var property = (IXLibPropertyMetadata)((IXLibReadOnlyDictionaryByString)type.Internal_GetState_Properties()).Internal_GetValue("Value");
                Assert.Equal("Value", property.GetState_PropertyName());
                Assert.True(property.GetState_IsOptional());
                // A property id carries its declaring type's id, here the Resistor type.
                Assert.Equal(typeId.ToString("B").ToUpperInvariant(), ((IXLibPropertyId)property.Internal_GetState_Id()).GetState_TypeId());
                // Disposed explicitly inside the using blocks, so the data source goes before the
                // factory and the container.
                dataSource.Dispose();
            }
        }

        [Fact]
        public async Task TypeTheHostHoldsIsImportedWithItsPropertyMetadata()
        {
            using (var container = new UnityContainerAdapter())
            using (var factory = new XLibSdkAdapterFactory())
            {
                var dataSource = await OpenDataSource(container);
                // The exported type comes back as a plain object and is wrapped by HostProxy, so
                // the factory sees only the XLib interface and not the adapter behind it.
                var exported = factory.ExportObject<ITypeMetadataProvider, IXLibTypeMetadataProvider>(dataSource).Internal_GetTypeMetadata(typeId.ToString("B"));

                var type = factory.ImportObject<IXLibTypeMetadata, ITypeMetadata>((IXLibTypeMetadata)HostProxy.Wrap(exported));

                // Importing the wrapped object yields a new ITypeMetadata rather than the data
                // source's own instance.
                Assert.NotSame(dataSource.GetTypeMetadata(typeId), type);
                Assert.Equal(typeId, type.Id);
                Assert.Equal("Resistor", type.TypeName);
                Assert.True(type.IsOfType(typeId));
                var property = type.DefaultProperties.GetByKey("Value");
                Assert.Equal("Value", property.PropertyName);
                Assert.True(property.IsOptional);
                // A PropertyId built from the same type id, null and name equals the imported one,
                // and it works as a key into Properties.
                Assert.Equal(new PropertyId(typeId, null, "Value"), property.Id);
                Assert.Equal("Value", type.Properties.GetByKey(property.Id).PropertyName);
                dataSource.Dispose();
            }
        }
    }
}
