/*
 * Tests the factory's entity adapters in both directions. An exported entity exposes text ids and
 * hands out its properties and type as host objects; exports are reused per entity, and importing
 * an export gives back the original entity. Host-made entities are parsed into entities and turn
 * back into the same host object when exported again. Host lists import element by element, and an
 * exported entity provider answers queries by text id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Data.XLibraries.DataSource;
using EDP;
using Xunit;

namespace Melnotro.Data.XLibraries.Sdk.Tests
{
    public class EntityAdapterTests
    {
        /// <summary>
        /// Core takes Material as its base type, which lets the exported type be checked with
        /// IsOfType against the base id.
        /// </summary>
        private static readonly TestType Material = new TestType(Guid.NewGuid(), "Material");
        private static readonly TestType Core = new TestType(Guid.NewGuid(), "CoreMaterial", Material);

        private static EntityBase NewCore(string name)
        {
            // RevisionId, Source and CategoryId are given values so each exported getter has
            // something to report.
            var entity = new EntityBase(Guid.NewGuid(), Core) { RevisionId = 3, Source = "lib", CategoryId = Guid.NewGuid() };
            entity.Properties["Name"] = name;
            return entity;
        }

        [Fact]
        public void EntityIsExportedToTheHostWithIdsAsTextAndItsPropertiesAndTypeAsHostObjects()
        {
            var factory = new XLibSdkAdapterFactory();
            var entity = NewCore("FR4");

            var exported = factory.ExportObject<IEntity, IXLibEntity>(entity);

            Assert.Equal(entity.Id.ToString("B").ToUpperInvariant(), exported.GetState_Id());
            Assert.Equal(Core.Id.ToString("B").ToUpperInvariant(), exported.GetState_TypeId());
            Assert.Equal(entity.CategoryId.Value.ToString("B").ToUpperInvariant(), exported.GetState_CategoryId());
            Assert.Equal(3, exported.GetState_RevisionId());
            Assert.Equal("lib", exported.GetState_Source());
            var properties = (IXLibReadOnlyDictionaryByString)exported.Internal_GetState_Properties();
            Assert.Equal(1, properties.GetCount());
            Assert.Equal("Name", properties.GetKey(0));
            Assert.Equal("FR4", ((IXLibValue)properties.Internal_GetValue("Name")).GetState_StrVal());
            var type = (IXLibTypeMetadata)exported.Internal_GetState_TypeMetadata();
            Assert.Equal("CoreMaterial", type.GetState_TypeName());
            Assert.True(type.IsOfType(Material.Id.ToString("B")));
            // Exporting the same entity twice gives the same object.
            Assert.Same(exported, factory.ExportObject<IEntity, IXLibEntity>(entity));
        }

        [Fact]
        public void EntityTheHostHandsBackIsOurOwnEntity()
        {
            var factory = new XLibSdkAdapterFactory();
            var entity = NewCore("FR4");
            var exported = factory.ExportObject<IEntity, IXLibEntity>(entity);

            // The round trip hands back the original entity, not a new wrapper.
            Assert.Same(entity, factory.ImportObject<IXLibEntity, IEntity>(exported));
        }

        [Fact]
        public void HostEntityIsImportedWithItsIdsParsedAndItsValuesDeserialized()
        {
            var factory = new XLibSdkAdapterFactory();
            var id = Guid.NewGuid();
            var typeId = Guid.NewGuid();
            // Id in upper-case "B" format and TypeId in "D" format (no braces) are both parsed; an
            // empty CategoryId becomes null.
            var host = new HostEntity { Id = id.ToString("B").ToUpperInvariant(), TypeId = typeId.ToString("D"), CategoryId = "", RevisionId = 7, Source = "host" };
            // A host value with TypeName "String" carries its text in StrVal and imports as a
            // plain string.
            host.Properties.Items.Add(new KeyValuePair<string, object>("Name", new HostValue { TypeName = "String", StrVal = "Rule 1" }));

            var imported = factory.ImportObject<IXLibEntity, IEntity>(host);

            Assert.Equal(id, imported.Id);
            Assert.Equal(typeId, imported.TypeId);
            Assert.Null(imported.CategoryId);
            Assert.Equal(7, imported.RevisionId);
            Assert.Equal("host", imported.Source);
            Assert.Equal("Rule 1", imported.Properties["Name"]);
            Assert.Equal(new[] { "Name" }, imported.Properties.Keys.ToArray());
            // Exporting an imported host entity returns the original host object.
            Assert.Same(host, factory.ExportObject<IEntity, IXLibEntity>(imported));
        }

        [Fact]
        public void HostListOfEntitiesIsImportedAsAListOfEntities()
        {
            var factory = new XLibSdkAdapterFactory();
            var ours = NewCore("Own");
            var list = new HostList();
            // The list mixes a host-made entity with one exported from our own entity; the second
            // imports back as the original object.
            list.Items.Add(new HostEntity { Id = Guid.NewGuid().ToString("B"), TypeId = Guid.NewGuid().ToString("B"), DisplayName = "Spec A" });
            list.Items.Add(factory.ExportObject<IEntity, IXLibEntity>(ours));

            var imported = factory.ImportObject<IXLibReadOnlyList, IReadOnlyList<IEntity>>(list);

            Assert.Equal(2, imported.Count);
            Assert.Equal("Spec A", imported[0].DisplayName);
            Assert.Same(ours, imported[1]);
        }

        [Fact]
        public void EntityProviderIsExportedToTheHostAndAnswersByTextId()
        {
            var factory = new XLibSdkAdapterFactory();
            var a = NewCore("A");
            var b = NewCore("B");
            var provider = factory.ExportObject<IEntityProvider, IXLibEntityProvider>(new TestEntityProvider(a, b));

            // Lookups accept lower-case text ids.
            var found = (IXLibEntity)provider.Internal_GetEntity(b.Id.ToString("B"));
            Assert.Same(b, factory.ImportObject<IXLibEntity, IEntity>(found));
            var all = (IXLibReadOnlyList)provider.Internal_GetEntitiesOfType(Core.Id.ToString("B"));
            Assert.Equal(2, all.GetCount());
            // Results keep the order in which entities were passed to the provider: a, then b.
            Assert.Equal(a.Id.ToString("B").ToUpperInvariant(), ((IXLibEntity)all.Internal_GetItem(0)).GetState_Id());
            var reference = (IXLibEntityReference)provider.Internal_GetEntityReference(a.Id.ToString("B"));
            Assert.Equal(a.Id.ToString("B").ToUpperInvariant(), reference.GetState_Id());
        }
    }
}
