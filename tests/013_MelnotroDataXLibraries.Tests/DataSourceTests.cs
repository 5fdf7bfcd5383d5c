/*
 * Writes a temporary local library file holding one resistor type with two optional properties and
 * one entity. It then opens the file through an XLibraryDataSource resolved from a Unity container
 * and checks reading, editing, renaming and validation. Committed changes are verified by opening
 * the file again through a separate library instance. Each test gets its own file, and Dispose
 * deletes it together with any .bak file beside it.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.LocalLibrary;
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Composition.Unity;
using Xunit;

namespace Melnotro.Data.XLibraries.Tests
{
    public class DataSourceTests : IDisposable
    {
        /// <summary>
        /// Fixed type id shared by library creation and every lookup in the tests.
        /// </summary>
        private static readonly Guid ResistorTypeId = new Guid("3c0e8f52-8a4b-4f7e-9a61-5d2b7c9e1f03");
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own uniquely named
        /// file.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), "xlib-ds-" + Guid.NewGuid().ToString("N") + ".xlib");

        public void Dispose()
        {
            // File.Delete does not throw when the file is absent, so cleanup also works after a
            // test that never wrote one.
            File.Delete(file);
            File.Delete(file + ".bak");
        }

        /// <summary>
        /// Property values are stored as serialized text. The tests read them back with the same
        /// default serializer's Deserialize.
        /// </summary>
        private static PropertyValueDto Value(string name, object value) =>
            new PropertyValueDto { Name = name, Value = XLibSerializationHelper.DefaultValueSerializer.Serialize(value) };

        /// <summary>
        /// Creates the type and one entity with Value "10k" and Pins 2 in a single unit of work.
        /// Complete commits it before the library is disposed, and the returned reference is used
        /// to reopen the same file.
        /// </summary>
        private async Task<XLibraryReference> CreateLibrary(Guid resistor)
        {
            var reference = new XLibraryReference { Id = Guid.NewGuid(), Name = "Parts", Uri = new Uri(file) };
            using (var library = (IDisposable)await XLibLocalLibrary.Create(reference, null))
            using (var unitOfWork = await ((IXLibrary)library).BeginUnitOfWork())
            {
                await unitOfWork.Types.Create(new TypeDto
                {
                    Id = ResistorTypeId,
                    TypeName = "Resistor",
                    Properties = new[]
                    {
                        new PropertyDto { Name = "Value", Type = "System.String", IsOptional = true },
                        new PropertyDto { Name = "Pins", Type = "System.Int32", IsOptional = true }
                    }
                });
                await unitOfWork.Entities.Create(new EntityDto { Id = resistor, TypeId = ResistorTypeId, Properties = new[] { Value("Value", "10k"), Value("Pins", 2) } });
                await unitOfWork.Complete();
            }
            return reference;
        }

        private static UnityContainerAdapter NewContainer()
        {
            var container = new UnityContainerAdapter();
            // The container registers itself as IDIContainer under an external lifetime, one
            // singleton proxy factory and the local proxy provider under the name "local".
            container.Configure(config => config
                .RegisterInstance(typeof(IDIContainer), null, container, LifetimePolicy.External)
                .RegisterType(typeof(IXLibraryProxyFactory), typeof(DefaultLibraryProxyFactory), null, LifetimePolicy.Singleton)
                .RegisterType(typeof(IXLibraryProxyProvider), typeof(LocalXLibraryProxyProvider), "local", LifetimePolicy.Singleton));
            return container;
        }

        [Fact]
        public async Task The_data_source_over_a_local_library_gives_its_types_and_entities_and_writes_an_edit_back_to_the_file()
        {
            var resistor = Guid.NewGuid();
            var reference = await CreateLibrary(resistor);

            using (var container = NewContainer())
            {
                var dataSource = new XLibraryDataSource(container);
                dataSource.SetSources(new[] { new SourceDefinition { Name = "Parts", LibraryReference = reference } });

                var type = dataSource.GetTypeMetadata(ResistorTypeId);
                Assert.Equal("Resistor", type.TypeName);
                // Property order is not assumed, hence the sort.
                Assert.Equal(new[] { "Pins", "Value" }, type.DefaultProperties.Select(x => x.PropertyName).OrderBy(x => x));

                var entity = dataSource.GetEntity(resistor);
                // The entity refers to the very metadata instance returned above.
                Assert.Same(type, entity.Type);
                Assert.Equal("10k", entity.Properties["Value"]);
                // Pins comes back as the integer 2, not as its stored text.
                Assert.Equal(2, entity.Properties["Pins"]);
                Assert.False(dataSource.HasChanges);

                // A PropertyId is the type id, null and the property name. The edit is visible
                // through GetEntity right away and marks the source changed until it is committed.
                dataSource.SetEntityProperty(resistor, new PropertyId(ResistorTypeId, null, "Value"), "22k");
                Assert.Equal("22k", dataSource.GetEntity(resistor).Properties["Value"]);
                Assert.True(dataSource.HasChanges);
                Assert.False(dataSource.ValidationResult.HasErrors);

                // Committing writes to the file and clears HasChanges; the data source is disposed
                // before the container.
                dataSource.CommitChangesToSources();
                Assert.False(dataSource.HasChanges);
                dataSource.Dispose();
            }

            using (var reopened = (IDisposable)await XLibLocalLibrary.Create(reference, null))
            using (var unitOfWork = await ((IXLibrary)reopened).BeginUnitOfWork(true))
            {
                // Reads the entity straight from the reopened file and deserializes its values,
                // showing the commit reached disk and left Pins untouched.
                var saved = (await unitOfWork.Entities.GetMany(new[] { resistor }))[resistor].Properties
                    .ToDictionary(x => x.Name, x => XLibSerializationHelper.DefaultValueSerializer.Deserialize(x.Value));
                Assert.Equal("22k", saved["Value"]);
                Assert.Equal(2, saved["Pins"]);
            }
        }

        [Fact]
        public async Task A_property_renamed_through_the_data_source_is_reported_as_renamed_and_written_to_the_file()
        {
            var reference = await CreateLibrary(Guid.NewGuid());
            using (var container = NewContainer())
            {
                var dataSource = new XLibraryDataSource(container);
                dataSource.SetSources(new[] { new SourceDefinition { Name = "Parts", LibraryReference = reference } });

                // GetRenamedProperties maps the old property id to the new name.
                dataSource.RenameTypeProperty(new PropertyId(ResistorTypeId, null, "Value"), "Resistance");
                Assert.Equal("Resistance", dataSource.GetRenamedProperties()[new PropertyId(ResistorTypeId, null, "Value")]);
                Assert.True(dataSource.HasChanges);

                dataSource.CommitChangesToSources();
                dataSource.Dispose();
            }

            using (var reopened = (IDisposable)await XLibLocalLibrary.Create(reference, null))
            using (var unitOfWork = await ((IXLibrary)reopened).BeginUnitOfWork(true))
            {
                var type = (await unitOfWork.Types.GetMany(new[] { ResistorTypeId }))[ResistorTypeId];
                // Only Value was renamed; Pins keeps its name in the written type.
                Assert.Equal(new[] { "Pins", "Resistance" }, type.Properties.Select(x => x.Name).OrderBy(x => x));
            }
        }

        [Fact]
        public async Task An_entity_value_of_the_wrong_type_is_reported_by_validation_until_it_is_corrected()
        {
            var resistor = Guid.NewGuid();
            var reference = await CreateLibrary(resistor);
            using (var container = NewContainer())
            using (var dataSource = new XLibraryDataSource(container))
            {
                dataSource.SetSources(new[] { new SourceDefinition { Name = "Parts", LibraryReference = reference } });
                var pins = new PropertyId(ResistorTypeId, null, "Pins");

                // Text in an Int32 property gives exactly one validation error, and its target is
                // the entity itself.
                dataSource.SetEntityProperty(resistor, pins, "two");
                var error = Assert.Single(dataSource.ValidationResult.Errors);
                Assert.Same(dataSource.GetEntity(resistor), error.Target);

                // Setting an integer clears the error without any commit.
                dataSource.SetEntityProperty(resistor, pins, 3);
                Assert.False(dataSource.ValidationResult.HasErrors);
            }
        }
    }
}
