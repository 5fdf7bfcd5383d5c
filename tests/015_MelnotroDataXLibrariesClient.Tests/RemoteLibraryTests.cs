/*
 * Runs the remote client providers against a LocalXLibService. Each test instance gets a new
 * service seeded with two types and one entity. The tests check library properties read from the
 * caps answer, full and id-filtered type lists, and reads of one entity, where a missing one comes
 * back null. They also check the PATCH sent on update, the POST sent on create, and that updating
 * an unknown type sends nothing. A last test checks reads through
 * CachingRemoteXLibraryProxyProvider. Assertions look both at returned data and at the requests
 * the service recorded.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using Melnotro.Data.XLibraries.Caching;
using Melnotro.Infrastructure.Composition.Unity;
using Melnotro.Infrastructure.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Melnotro.Data.XLibraries.Client.Tests
{
    public class RemoteLibraryTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own service, with its own port and data, and Dispose stops
        /// it.
        /// </summary>
        private readonly LocalXLibService service = new LocalXLibService();
        private readonly Guid resistorId = Guid.NewGuid();
        private readonly Guid capacitorId = Guid.NewGuid();
        private readonly Guid entityId = Guid.NewGuid();

        public RemoteLibraryTests()
        {
            service.Types[resistorId] = Type(resistorId, "Resistor");
            service.Types[capacitorId] = Type(capacitorId, "Capacitor");
            // The entity JSON carries one "Value" property whose value object holds StrVal "10k",
            // a type name and an empty Collection, with RevisionId 5.
            service.Entities[entityId] = new JObject { ["Id"] = entityId, ["TypeId"] = resistorId, ["CategoryId"] = null, ["RevisionId"] = 5,
                ["Properties"] = new JArray(new JObject { ["Name"] = "Value", ["Value"] = new JObject { ["StrVal"] = "10k", ["Type"] = "String", ["Collection"] = new JArray() } }) };
        }

        /// <summary>
        /// A type in the service's JSON form: no base type, empty property and text lists, and null
        /// category and display-name settings.
        /// </summary>
        private static JObject Type(Guid id, string name) => new JObject
        {
            ["Id"] = id, ["BaseTypeId"] = Guid.Empty, ["DefaultOrdering"] = 0, ["IsAbstract"] = false, ["TypeName"] = name, ["CategoryId"] = null,
            ["Properties"] = new JArray(), ["DisplayName"] = new JArray(), ["Description"] = new JArray(), ["DisplayNameProperties"] = null, ["DisplayNameFormat"] = null
        };

        /// <summary>
        /// Each call opens a new proxy with a new reference Id and no Name.
        /// </summary>
        private Task<IXLibrary> OpenLibrary() =>
            new RemoteXLibraryProxyProvider().CreateProxy(new XLibraryReference { Id = Guid.NewGuid(), Uri = service.LibraryUri });

        [Fact]
        public async Task Library_proxy_reads_caps_and_lists_types()
        {
            var library = await OpenLibrary();
            // The caps answer's "1.4" becomes Version(1, 4), and RevisionId 7 and
            // IsHistorySupported come from the same answer.
            Assert.Equal(new Version(1, 4), library.Version);
            Assert.Equal(7, library.RevisionId);
            Assert.True(library.IsHistorySupported);

            using (var unitOfWork = await library.BeginUnitOfWork(isReadOnly: true))
            {
                var types = await unitOfWork.Types.Items.ToListAsync();
                Assert.Equal(new[] { "Capacitor", "Resistor" }, types.Select(t => t.TypeName).OrderBy(n => n));

                var some = await unitOfWork.Types.GetMany(new[] { capacitorId });
                Assert.Equal("Capacitor", Assert.Single(some.Values).TypeName);
                // GetMany must send an OData $filter naming the capacitor id; the service matches
                // such filters on "Id eq <guid>".
                Assert.Contains(service.Requests, r => r.PathAndQuery.StartsWith("Types?$filter=") && r.PathAndQuery.Contains("Id eq " + capacitorId));
            }
        }

        [Fact]
        public async Task Reads_one_entity_with_its_property_values_and_a_missing_one_as_null()
        {
            var library = await OpenLibrary();
            using (var unitOfWork = await library.BeginUnitOfWork(isReadOnly: true))
            {
                var entity = await unitOfWork.Entities.Get(entityId);
                Assert.Equal(resistorId, entity.TypeId);
                Assert.Equal(5, entity.RevisionId);
                Assert.Equal("10k", Assert.Single(entity.Properties).Value.StrVal);

                // The service answers 404 for an unknown key, and the client returns null instead
                // of throwing.
                Assert.Null(await unitOfWork.Entities.Get(Guid.NewGuid()));
            }
        }

        [Fact]
        public async Task Updating_a_type_sends_the_change_to_its_address()
        {
            var library = await OpenLibrary();
            using (var unitOfWork = await library.BeginUnitOfWork())
            {
                var type = await unitOfWork.Types.Get(resistorId);
                type.TypeName = "Fixed resistor";
                await unitOfWork.Types.Update(type);
                await unitOfWork.Complete();
            }

            // Exactly one PATCH goes out, to the type's own "Types(<id>)" address, and the
            // service's merge shows the new name.
            var patch = Assert.Single(service.Requests, r => r.Method == "PATCH");
            Assert.Equal("Types(" + resistorId + ")", patch.PathAndQuery);
            Assert.Equal("Fixed resistor", (string)service.Types[resistorId]["TypeName"]);
        }

        [Fact]
        public async Task Creating_a_type_posts_it_to_the_set_and_updating_a_missing_one_sends_nothing()
        {
            var library = await OpenLibrary();
            var newId = Guid.NewGuid();
            using (var unitOfWork = await library.BeginUnitOfWork())
            {
                // Complete is never called in this test, yet the type reaches the service, so
                // Create sends its POST when it is called.
                await unitOfWork.Types.Create(new DataContracts.TypeDto { Id = newId, BaseTypeId = resistorId, TypeName = "Thermistor" });

                var missing = new DataContracts.TypeDto { Id = Guid.NewGuid(), TypeName = "Ghost" };
                // Updating an id the service does not know throws an ArgumentException, and the
                // last assertion shows that no PATCH was sent for it.
                await Assert.ThrowsAsync<ArgumentException>(() => unitOfWork.Types.Update(missing));
            }

            Assert.Equal("Thermistor", (string)service.Types[newId]["TypeName"]);
            Assert.Equal(resistorId, (Guid)service.Types[newId]["BaseTypeId"]);
            Assert.DoesNotContain(service.Requests, r => r.Method == "PATCH");
        }

        [Fact]
        public async Task Caching_provider_reads_the_library_from_a_local_copy_of_the_service_dump()
        {
            var cachePath = Path.Combine(Path.GetTempPath(), "xlib-cache-" + Guid.NewGuid());
            // The provider gets the cache folder through the small options class below and a new,
            // empty container.
            var provider = new CachingRemoteXLibraryProxyProvider(new CacheOptions { LocalCachePath = cachePath }, new UnityContainerAdapter());
            var library = await provider.CreateProxy(new XLibraryReference { Id = Guid.NewGuid(), Name = "Lib 1", Uri = service.LibraryUri, IsReadOnly = true });

            using (var unitOfWork = await library.BeginUnitOfWork(isReadOnly: true))
            {
                var types = await unitOfWork.Types.Items.ToListAsync();
                Assert.Equal(new[] { "Capacitor", "Resistor" }, types.Select(t => t.TypeName).OrderBy(n => n));
            }
            // A "Types?$orderby=" request shows that the cached library read the type set from the
            // service.
            Assert.Contains(service.Requests, r => r.PathAndQuery.StartsWith("Types?$orderby="));
        }

        private class CacheOptions : IXLibCacheOptions
        {
            public string LocalCachePath { get; set; }
        }

        public void Dispose() => service.Dispose();
    }
}
