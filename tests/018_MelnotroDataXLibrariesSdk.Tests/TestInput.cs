/*
 * Gives the adapter tests fixed objects for both sides of the XLib boundary. TestType and
 * TestEntityProvider answer as the data source does, with fixed metadata and lookups over an
 * in-memory list. The HostObject subclasses play the host's objects: each exposes its state
 * through GetState_ and Internal_ getters that read public fields or lists, which a test fills
 * directly before handing the object to the factory. Nothing here is shared between instances, so
 * each test builds its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Adapters;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Globalization;
using EDP;

namespace Melnotro.Data.XLibraries.Sdk.Tests
{
    /// <summary>
    /// Test input: an entity type as the data source gives it (the aggregated data source that makes
    /// these in the program is not in the build yet). Id, name, base type and display name only.
    /// </summary>
    public class TestType : ITypeMetadata
    {
        /// <summary>
        /// Leaving baseType null makes a root type, whose BaseTypeId then reads as Guid.Empty and
        /// whose IsOfType matches only its own id.
        /// </summary>
        public TestType(Guid id, string name, TestType baseType = null)
        {
            Id = id;
            TypeName = name;
            BaseType = baseType;
        }

        public Guid Id { get; }
        public string TypeName { get; }
        public ITypeMetadata BaseType { get; }
        public Guid BaseTypeId => BaseType?.Id ?? Guid.Empty;
        public bool IsAbstract => false;
        public Guid? CategoryId => null;
        public LString DisplayName => null;
        public string ActualDisplayName => TypeName;
        public LString Description => null;
        public int DefaultOrdering => 0;
        /// <summary>
        /// Always "Name"; the type metadata test expects this to reach the host as the display-name
        /// property list "Name".
        /// </summary>
        public IEnumerable<string> DisplayNameProperties => new[] { "Name" };
        public string DisplayNameFormat => null;
        public string Source => "test";
        public bool IsMetadataReadOnly => true;
        /// <summary>
        /// Walks the base chain recursively; "== true" turns the null of a missing base into false.
        /// Example: CoreMaterial based on Material answers true for Material's id, while Material
        /// asked for CoreMaterial's id has no base and answers false.
        /// </summary>
        public bool IsOfType(Guid typeId) => typeId == Id || BaseType?.IsOfType(typeId) == true;
        /// <summary>
        /// Each read builds a new, empty collection keyed by type id, so no type here reports
        /// inherited types.
        /// </summary>
        public IReadOnlyHashedCollection<Guid, ITypeMetadata> InheritedTypes => new HashedCollection<Guid, ITypeMetadata>(x => x.Id);
        /// <summary>
        /// Empty on every read; this view is keyed by PropertyId, the DefaultProperties view below
        /// by property name.
        /// </summary>
        public IReadOnlyHashedCollection<PropertyId, IPropertyMetadata> Properties => new HashedCollection<PropertyId, IPropertyMetadata>(x => x.Id);
        public IReadOnlyHashedCollection<string, IPropertyMetadata> DefaultProperties => new HashedCollection<string, IPropertyMetadata>(x => x.PropertyName);
        public IReadOnlyDictionary<string, object> LinkedObjects => null;
        /// <summary>
        /// The explicit ITypeDefinition.Properties view is a separate collection keyed by property
        /// name, and it is also always empty.
        /// </summary>
        IReadOnlyHashedCollection<string, IPropertyDefinition> ITypeDefinition.Properties => new HashedCollection<string, IPropertyDefinition>(x => x.PropertyName);
    }

    /// <summary>Test input: entities by id, as a library gives them (lists, as the data source gives).</summary>
    public class TestEntityProvider : IEntityProvider
    {
        private readonly List<IEntity> entities;

        /// <summary>
        /// ToList copies the params array, so later changes to the caller's array do not reach the
        /// provider.
        /// </summary>
        public TestEntityProvider(params IEntity[] entities) => this.entities = entities.ToList();

        public IEnumerable<IEntity> GetAllEntities() => entities;
        /// <summary>
        /// Matches the exact TypeId only, so entities of derived types are not returned; the result
        /// is a materialized list.
        /// </summary>
        public IEnumerable<IEntity> GetEntitiesOfType(Guid typeId) => entities.Where(x => x.TypeId == typeId).ToList();
        /// <summary>
        /// Returns null for an unknown id, and GetEntityReference passes that null on through "?.".
        /// </summary>
        public IEntity GetEntity(Guid entityId) => entities.FirstOrDefault(x => x.Id == entityId);
        public EntityReference GetEntityReference(Guid entityId) => GetEntity(entityId)?.Reference;
    }

    /// <summary>
    /// Test input: the host's own XLib objects, as the host hands them to the plug-in over IDispatch.
    /// Like the host's objects they answer SupportsService with the names of their interfaces.
    /// </summary>
    public abstract class HostObject : IXLibObject, IDxpDispSupportService
    {
        /// <summary>
        /// Compares "I" + service name with the simple names of every interface of the runtime
        /// type. Example: a HostList answers true for "XLibReadOnlyList" and "XLibObject", and
        /// false for "XLibLString".
        /// </summary>
        public bool SupportsService(string argServiceName) => GetType().GetInterfaces().Any(x => x.Name == "I" + argServiceName);
    }

    public class HostValue : HostObject, IXLibValue
    {
        /// <summary>
        /// Public fields, so a test can set the whole state in one object initializer.
        /// </summary>
        public string TypeName, SerMethod, StrVal, Dimension;
        public double DimStdValue;

        public string GetState_TypeName() => TypeName;
        public string GetState_SerMethod() => SerMethod;
        public string GetState_StrVal() => StrVal;
        public string GetState_Dimension() => Dimension;
        public double GetState_DimStdValue() => DimStdValue;
        /// <summary>
        /// Both getters return null, so a host value built here never carries a list or an entity
        /// reference.
        /// </summary>
        public object Internal_GetState_List() => null;
        public object Internal_GetState_EntityReference() => null;
    }

    public class HostDictionary : HostObject, IXLibReadOnlyDictionaryByString
    {
        public readonly List<KeyValuePair<string, object>> Items = new List<KeyValuePair<string, object>>();

        public int GetCount() => Items.Count;
        /// <summary>
        /// Indexes the list directly; an out-of-range index throws ArgumentOutOfRangeException
        /// instead of returning null.
        /// </summary>
        public string GetKey(int argIndex) => Items[argIndex].Key;
        /// <summary>
        /// For a missing key FirstOrDefault returns the default pair, whose Value is null; with
        /// duplicate keys the first one added wins.
        /// </summary>
        public object Internal_GetValue(string argKey) => Items.FirstOrDefault(x => x.Key == argKey).Value;
        public bool ContainsKey(string argKey) => Items.Any(x => x.Key == argKey);
    }

    public class HostList : HostObject, IXLibReadOnlyList
    {
        public readonly List<object> Items = new List<object>();

        public int GetCount() => Items.Count;
        public object Internal_GetItem(int argIndex) => Items[argIndex];
    }

    public class HostLString : HostObject, IXLibLString
    {
        public readonly List<KeyValuePair<string, string>> Items = new List<KeyValuePair<string, string>>();

        public int GetCount() => Items.Count;
        public string GetCulture(int argIndex) => Items[argIndex].Key;
        /// <summary>
        /// A missing culture gives null, and with duplicate cultures the first entry wins.
        /// </summary>
        public string GetValue(string argCulture) => Items.FirstOrDefault(x => x.Key == argCulture).Value;
        public bool ContainsCulture(string argCulture) => Items.Any(x => x.Key == argCulture);
        /// <summary>
        /// Shows only the "en" text, which is null when there is no "en" entry.
        /// </summary>
        public string ToDisplayString() => GetValue("en");
    }

    public class HostEntity : HostObject, IXLibEntity
    {
        public string Id, TypeId, CategoryId, Source, DisplayName;
        public int RevisionId;
        /// <summary>
        /// Initialized here so that Internal_GetState_Properties never returns null; a test adds
        /// the entity's property pairs to its Items.
        /// </summary>
        public HostDictionary Properties = new HostDictionary();

        public string GetState_Id() => Id;
        public string GetState_TypeId() => TypeId;
        public int GetState_RevisionId() => RevisionId;
        public string GetState_Source() => Source;
        public object Internal_GetState_Reference() => null;
        public object Internal_GetState_TypeMetadata() => null;
        public string GetState_DisplayName() => DisplayName;
        public bool GetState_IsReadOnly() => true;
        public object Internal_GetState_Properties() => Properties;
        public string GetState_CategoryId() => CategoryId;
    }
}
