/*
 * Turns library type and property records into the type metadata interfaces that strong type
 * providers consume. The provider indexes types by id and hands itself to each type, which looks
 * up its base type through it on every access; inheritance checks and the full property list walk
 * that base chain. Categories and enum types are always empty, and the property collections are
 * rebuilt on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.Tests
{
    /// <summary>
    /// Test input: type metadata read from the type records of a library (the aggregated data source
    /// that gives it in the program is not built yet). Types, base types and properties only.
    /// </summary>
    public class LibraryTypeMetadataProvider : ITypeMetadataProvider
    {
        /// <summary>
        /// Keyed by type id; ToDictionary throws if two records share an id.
        /// </summary>
        private readonly Dictionary<Guid, LibraryTypeMetadata> types;

        public LibraryTypeMetadataProvider(IEnumerable<TypeDto> typeDtos)
        {
            // Types only keep the provider and resolve base types later, so a base type may appear
            // after its derived type in the input.
            types = typeDtos.ToDictionary(x => x.Id, x => new LibraryTypeMetadata(x, this));
        }

        public ITypeMetadata GetTypeMetadata(Guid typeId) => types.GetOrDefault(typeId);
        /// <summary>
        /// A missing type makes the null-conditional yield null, which compares unequal to true, so
        /// an unknown id is never of any type.
        /// </summary>
        public bool IsTypeOfType(Guid typeIdToCheck, Guid requiredTypeId) => GetTypeMetadata(typeIdToCheck)?.IsOfType(requiredTypeId) == true;
        /// <summary>
        /// Returns only direct children, while GetDerivedTypes returns every descendant except the
        /// type itself; for Abstract → Physical → X, the first gives Physical and the second gives
        /// Physical and X.
        /// </summary>
        public IEnumerable<ITypeMetadata> GetInheritedTypes(Guid baseTypeId) => types.Values.Where(x => x.BaseTypeId == baseTypeId);
        public IEnumerable<ITypeMetadata> GetDerivedTypes(Guid baseTypeId) => types.Values.Where(x => x.Id != baseTypeId && x.IsOfType(baseTypeId));
        public IEnumerable<ICategory> GetCategories() => new ICategory[0];
        public ICategory GetCategory(Guid categoryId) => null;
        public IEnumerable<IEnumTypeMetadata> GetEnumTypes() => new IEnumTypeMetadata[0];
        public IEnumTypeMetadata GetEnumTypeMetadata(Guid enumTypeId) => null;
    }

    public class LibraryTypeMetadata : ITypeMetadata
    {
        private readonly TypeDto dto;
        private readonly LibraryTypeMetadataProvider provider;
        private readonly List<LibraryPropertyMetadata> ownProperties;

        public LibraryTypeMetadata(TypeDto dto, LibraryTypeMetadataProvider provider)
        {
            this.dto = dto;
            this.provider = provider;
            // A null property array counts as empty, and each property is stamped with this type's
            // id as its declaring type.
            ownProperties = (dto.Properties ?? new PropertyDto[0]).Select(x => new LibraryPropertyMetadata(dto.Id, x)).ToList();
        }

        /// <summary>
        /// Own properties come first, then the base chain recursively; for PhysicalLayer that
        /// yields Thickness, Material, Note, then Comment. The walk stops when a base type is
        /// missing or is not a LibraryTypeMetadata.
        /// </summary>
        private IEnumerable<LibraryPropertyMetadata> AllProperties =>
            ownProperties.Concat((BaseType as LibraryTypeMetadata)?.AllProperties ?? Enumerable.Empty<LibraryPropertyMetadata>());

        public Guid Id => dto.Id;
        public Guid BaseTypeId => dto.BaseTypeId;
        public bool IsAbstract => dto.IsAbstract;
        public string TypeName => dto.TypeName;
        public Guid? CategoryId => dto.CategoryId;
        public LString DisplayName => null;
        public string ActualDisplayName => TypeName;
        public LString Description => null;
        public int DefaultOrdering => dto.DefaultOrdering;
        public IEnumerable<string> DisplayNameProperties => new string[0];
        public string DisplayNameFormat => dto.DisplayNameFormat;
        public string Source => "test";
        public bool IsMetadataReadOnly => true;
        public ITypeMetadata BaseType => provider.GetTypeMetadata(BaseTypeId);
        public IReadOnlyHashedCollection<Guid, ITypeMetadata> InheritedTypes => new HashedCollection<Guid, ITypeMetadata>(x => x.Id);
        /// <summary>
        /// PhysicalLayer checked against the AbstractLayer id fails the first comparison, moves to
        /// its base AbstractLayer, matches and returns true.
        /// </summary>
        public bool IsOfType(Guid typeId) => Id == typeId || BaseType?.IsOfType(typeId) == true;
        public IReadOnlyDictionary<string, object> LinkedObjects => new Dictionary<string, object>();

        public IReadOnlyHashedCollection<PropertyId, IPropertyMetadata> Properties
        {
            get
            {
                // Keys are PropertyIds that include the declaring type, so inherited and own
                // properties keep separate keys.
                var result = new HashedCollection<PropertyId, IPropertyMetadata>(x => x.Id);
                foreach (var property in AllProperties) result.Add(property);
                return result;
            }
        }

        public IReadOnlyHashedCollection<string, IPropertyMetadata> DefaultProperties
        {
            get
            {
                // Keyed by plain name, so inherited properties can be fetched by name alone, as
                // GetByKey("Value") does in the SDK tests.
                var result = new HashedCollection<string, IPropertyMetadata>(x => x.PropertyName);
                foreach (var property in AllProperties) result.AddOrReplace(property);
                return result;
            }
        }

        /// <summary>
        /// The ITypeDefinition view lists only properties declared on this type, not inherited
        /// ones.
        /// </summary>
        IReadOnlyHashedCollection<string, IPropertyDefinition> ITypeDefinition.Properties
        {
            get
            {
                var result = new HashedCollection<string, IPropertyDefinition>(x => x.PropertyName);
                foreach (var property in ownProperties) result.Add(property);
                return result;
            }
        }
    }

    public class LibraryPropertyMetadata : IPropertyMetadata
    {
        private readonly PropertyDto dto;

        public LibraryPropertyMetadata(Guid typeId, PropertyDto dto)
        {
            this.dto = dto;
            // Same shape as new PropertyId(typeId, null, name), which the SDK tests compare
            // against.
            Id = new PropertyId(typeId, null, dto.Name);
            // Decodes the type string written by TypeToString or given as a type name such as
            // "System.String".
            PropertyType = XLibSerializationHelper.DefaultValueSerializer.TypeFromString(dto.Type);
        }

        public PropertyId Id { get; }
        public Type PropertyType { get; }
        public string PropertyName => dto.Name;
        public string Source => "test";
        public IEnumTypeMetadata EnumType => null;
        public bool IsMetadataReadOnly => true;
        public IReadOnlyDictionary<string, object> LinkedObjects => new Dictionary<string, object>();
        public LString DisplayName => null;
        public string ActualDisplayName => PropertyName;
        public LString Description => null;
        public int DefaultOrdering => dto.DefaultOrdering;
        public string Group => dto.Group;
        public Guid? EnumTypeId => dto.EnumTypeId;
        public bool IsCollection => dto.IsCollection;
        public bool IsSet => dto.IsSet;
        public bool IsOptional => dto.IsOptional;
        public bool IsReadOnly => dto.IsReadOnly;
        public bool AllowFreeText => dto.AllowFreeText;
        public string Regex => dto.Regex;
        public bool RegexCI => dto.RegexCI;
        public Guid? ExtensibleTypeId => dto.ExtensibleTypeId;
        public Dimension? Dimension => dto.Dimension;
        public UnitSystem? StrictUnitSystem => null;
        public DimUnitId? StrictUnitId => null;
        public bool DisableAutoUnit => dto.DisableAutoUnit;
        public object MinValue => null;
        public object MaxValue => null;
        /// <summary>
        /// Deserialized again on every access rather than cached.
        /// </summary>
        public object DefaultValue => XLibSerializationHelper.DefaultValueSerializer.Deserialize(dto.DefaultValue);
    }
}
