/*
 * The metadata objects here describe types, type extensions and properties. Every settable member
 * stores its backing field through SetAndNotify. TypeMetadata links to other types in both
 * directions: IsOfType walks up through BaseType and GetDerivedTypes walks down through
 * InheritedTypes. Both the own-property collections and the extension-property collections key
 * their properties by Id.Name and keep a back reference to their owner. The explicit interface
 * members expose the collections as generalized read-only views. ITypeMetadata sees the aggregated
 * properties, while ITypeDefinition sees only the type's own properties.
 */
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Globalization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Melnotro.Data.XLibraries.DataSource
{
    #region Types

    /// <summary>
    /// A type of the data source: its own properties, the types derived from it, the extensions other
    /// sources add to it and the entities of the type. BaseType, InheritedTypes, TypeExtensions and
    /// Entities are kept in step by the data context; AggregatedProperties holds the extension, own
    /// and inherited properties in that order once Update has run.
    /// </summary>
    internal class TypeMetadata : ObservableObject, ITypeMetadata
    {
        /// <summary>
        /// Id and Source are fixed here. The two property collections get this type as their owner.
        /// </summary>
        public TypeMetadata(Guid id, string source)
        {
            Id = id;
            Source = source;
            Properties = new TypePropertyCollection(this);
            AggregatedProperties = new AggregatedTypePropertyCollection(this);
        }

        #region public properties

        public Guid Id { get; }

        public string Source { get; }

        /// <summary>
        /// Only direct children are held here, and GetDerivedTypes recurses through them to reach
        /// the rest.
        /// </summary>
        public ObservableHashedCollection<Guid, TypeMetadata> InheritedTypes { get; } = new ObservableHashedCollection<Guid, TypeMetadata>(x => x.Id);

        /// <summary>
        /// This is keyed by the extension's Id.
        /// </summary>
        public ObservableHashedCollection<Guid, TypeExtensionMetadata> TypeExtensions { get; } = new ObservableHashedCollection<Guid, TypeExtensionMetadata>(x => x.Id);

        /// <summary>
        /// The entities are keyed by entity id.
        /// </summary>
        public ObservableHashedCollection<Guid, Entity> Entities { get; } = new ObservableHashedCollection<Guid, Entity>(x => x.Id);

        /// <summary>
        /// This is a string-keyed bag that ITypeMetadata exposes as a read-only dictionary.
        /// </summary>
        public ObservableDictionary<string, object> LinkedObjects { get; } = new ObservableDictionary<string, object>();

        public ObservableCollection<string> DisplayNameProperties { get; } = new ObservableCollection<string>();

        #endregion public properties

        #region updatable properties

        private Guid baseTypeId;

        /// <summary>
        /// BaseTypeId and BaseType are independent fields, and setting one does not update the
        /// other. IsOfType and GetDerivedTypes use only the object links.
        /// </summary>
        public Guid BaseTypeId
        {
            get { return baseTypeId; }
            set { this.SetAndNotify(ref baseTypeId, value); }
        }

        private TypeMetadata baseType;

        public TypeMetadata BaseType
        {
            get { return baseType; }
            set { this.SetAndNotify(ref baseType, value); }
        }

        private bool isAbstract;

        public bool IsAbstract
        {
            get { return isAbstract; }
            set { this.SetAndNotify(ref isAbstract, value); }
        }

        private string typeName;

        public string TypeName
        {
            get { return typeName; }
            set { this.SetAndNotify(ref typeName, value); }
        }

        private Guid? categoryId;

        public Guid? CategoryId
        {
            get { return categoryId; }
            set { this.SetAndNotify(ref categoryId, value); }
        }

        private LString displayName;

        public LString DisplayName
        {
            get { return displayName; }
            set { this.SetAndNotify(ref displayName, value); }
        }

        private LString description;

        public LString Description
        {
            get { return description; }
            set { this.SetAndNotify(ref description, value); }
        }

        private int defaultOrdering;

        public int DefaultOrdering
        {
            get { return defaultOrdering; }
            set { this.SetAndNotify(ref defaultOrdering, value); }
        }

        private string displayNameFormat;

        public string DisplayNameFormat
        {
            get { return displayNameFormat; }
            set { this.SetAndNotify(ref displayNameFormat, value); }
        }

        private bool isReadOnly;

        /// <summary>
        /// The field isReadOnly backs IsMetadataReadOnly. No other member of this class reads it.
        /// </summary>
        public bool IsMetadataReadOnly
        {
            get { return isReadOnly; }
            set { this.SetAndNotify(ref isReadOnly, value); }
        }

        #endregion updatable properties

        #region read-only properties

        /// <summary>
        /// This is not stored: it is computed on every read through the ITypeDefinition view, so it
        /// follows later changes to DisplayName or TypeName.
        /// </summary>
        public string ActualDisplayName => ((ITypeDefinition)this).GetActualDisplayName();

        #endregion read-only properties

        #region updatable collections

        public TypePropertyCollection Properties { get; }

        /// <summary>
        /// This is keyed by PropertyId, unlike Properties, which is keyed by name.
        /// </summary>
        public AggregatedTypePropertyCollection AggregatedProperties { get; }

        #endregion updatable collections

        /// <summary>
        /// True for this type's own id and the id of any type it derives from.
        /// </summary>
        public bool IsOfType(Guid typeId)
        {
            // The walk starts at this type and follows BaseType upward. For example, if C derives
            // from B and B from A, then C.IsOfType(A.Id) checks C, then B, then A and returns
            // true. A.IsOfType(C.Id) returns false.
            for (var type = this; type != null; type = type.BaseType)
            {
                if (type.Id.Equals(typeId))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The types derived from this one, directly or further down.
        /// </summary>
        public IEnumerable<TypeMetadata> GetDerivedTypes()
        {
            // The results come in depth-first preorder and are recomputed lazily on each
            // enumeration. For example, if A has children B and C and B has child D,
            // A.GetDerivedTypes() yields B, D, C.
            return InheritedTypes.SelectMany(x => new[] { x }.Concat(x.GetDerivedTypes()));
        }

        public override string ToString()
        {
            // ToString shows the same computed display name.
            return ActualDisplayName;
        }

        #region Data mapping

        ITypeMetadata ITypeMetadata.BaseType => BaseType;

        /// <summary>
        /// This exposes InheritedTypes through the interface as a read-only view typed as
        /// ITypeMetadata.
        /// </summary>
        IReadOnlyHashedCollection<Guid, ITypeMetadata> ITypeMetadata.InheritedTypes => InheritedTypes.AsGeneralizedReadOnlyHashedCollection<Guid, TypeMetadata, ITypeMetadata>();

        IEnumerable<string> ITypeMetadata.DisplayNameProperties => DisplayNameProperties;

        IEnumerable<string> ITypeDefinition.DisplayNameProperties => DisplayNameProperties;

        /// <summary>
        /// The metadata view gives the aggregated properties (extensions, own and inherited); the
        /// definition view below gives only the type's own properties keyed by name.
        /// </summary>
        IReadOnlyHashedCollection<PropertyId, IPropertyMetadata> ITypeMetadata.Properties => AggregatedProperties.AsGeneralizedReadOnlyHashedCollection<PropertyId, PropertyMetadata, IPropertyMetadata>();

        /// <summary>
        /// The default properties come from AggregatedProperties, so they also cover extension and
        /// inherited properties, keyed by string.
        /// </summary>
        IReadOnlyHashedCollection<string, IPropertyMetadata> ITypeMetadata.DefaultProperties => AggregatedProperties.DefaultProperties.AsGeneralizedReadOnlyHashedCollection<string, PropertyMetadata, IPropertyMetadata>();

        IReadOnlyDictionary<string, object> ITypeMetadata.LinkedObjects => LinkedObjects;

        /// <summary>
        /// These are keyed by name like the Properties collection itself, and typed as
        /// IPropertyDefinition for the definition view.
        /// </summary>
        IReadOnlyHashedCollection<string, IPropertyDefinition> ITypeDefinition.Properties => Properties.AsGeneralizedReadOnlyHashedCollection<string, PropertyMetadata, IPropertyDefinition>();

        #endregion Data mapping
    }

    /// <summary>
    /// The type's own properties keyed by Id.Name, with a back reference to the type.
    /// </summary>
    internal class TypePropertyCollection : ObservableHashedCollection<string, PropertyMetadata>
    {
        /// <summary>
        /// The key is Id.Name and not PropertyName, so a property whose PropertyName was changed is
        /// still found under its original name.
        /// </summary>
        public TypePropertyCollection(TypeMetadata type) : base(x => x.Id.Name)
        {
            Type = type;
        }

        /// <summary>
        /// This lets code that holds only the collection reach the type that owns it.
        /// </summary>
        public TypeMetadata Type { get; }
    }

    /// <summary>
    /// Properties one source adds to a type of another source.
    /// </summary>
    internal class TypeExtensionMetadata : ObservableObject
    {
        /// <summary>
        /// The extension follows the same pattern as TypeMetadata: its identity is fixed, and its
        /// property collection is owned by the extension.
        /// </summary>
        public TypeExtensionMetadata(Guid id, string source)
        {
            Id = id;
            Source = source;
            Properties = new TypeExtensionPropertyCollection(this);
        }

        #region public properties

        public Guid Id { get; }

        public string Source { get; }

        /// <summary>
        /// These are keyed by EntityExtensionId.
        /// </summary>
        public ObservableHashedCollection<EntityExtensionId, EntityExtension> EntityExtensions { get; } = new ObservableHashedCollection<EntityExtensionId, EntityExtension>(x => x.Id);

        #endregion public properties

        #region updatable properties

        private Guid extendedTypeId;

        /// <summary>
        /// As with BaseTypeId and BaseType, setting ExtendedTypeId does not change ExtendedType,
        /// and setting ExtendedType does not change ExtendedTypeId.
        /// </summary>
        public Guid ExtendedTypeId
        {
            get { return extendedTypeId; }
            set { this.SetAndNotify(ref extendedTypeId, value); }
        }

        private TypeMetadata extendedType;

        public TypeMetadata ExtendedType
        {
            get { return extendedType; }
            set { this.SetAndNotify(ref extendedType, value); }
        }

        private bool isMetadataReadOnly;

        public bool IsMetadataReadOnly
        {
            get { return isMetadataReadOnly; }
            set { this.SetAndNotify(ref isMetadataReadOnly, value); }
        }

        #endregion updatable properties

        #region updatable collections

        public TypeExtensionPropertyCollection Properties { get; }

        #endregion updatable collections
    }

    /// <summary>
    /// Extension properties are keyed by Id.Name, like the type's own properties, and carry a back
    /// reference to their extension.
    /// </summary>
    internal class TypeExtensionPropertyCollection : ObservableHashedCollection<string, PropertyMetadata>
    {
        public TypeExtensionPropertyCollection(TypeExtensionMetadata typeExtension) : base(x => x.Id.Name)
        {
            TypeExtension = typeExtension;
        }

        public TypeExtensionMetadata TypeExtension { get; }
    }

    #endregion Types

    #region Properties

    /// <summary>
    /// A property of a type or type extension. Id is fixed; PropertyName starts as Id.Name and a
    /// rename changes only PropertyName until the data context applies it (IsRenamed).
    /// </summary>
    internal class PropertyMetadata : ObservableObject, IPropertyMetadata
    {
        public PropertyMetadata(PropertyId id, string source)
        {
            Id = id;
            Source = source;
            // PropertyName starts equal to Id.Name, so IsRenamed is false for a new property.
            PropertyName = id.Name;
        }

        #region public properties

        public PropertyId Id { get; }

        public string Source { get; }

        public ObservableDictionary<string, object> LinkedObjects { get; } = new ObservableDictionary<string, object>();

        #endregion public properties

        #region updatable properties

        private string propertyName;

        public string PropertyName
        {
            get { return propertyName; }
            set { this.SetAndNotify(ref propertyName, value); }
        }

        private LString displayName;

        public LString DisplayName
        {
            get { return displayName; }
            set { this.SetAndNotify(ref displayName, value); }
        }

        private LString description;

        public LString Description
        {
            get { return description; }
            set { this.SetAndNotify(ref description, value); }
        }

        private int defaultOrdering;

        public int DefaultOrdering
        {
            get { return defaultOrdering; }
            set { this.SetAndNotify(ref defaultOrdering, value); }
        }

        private string group;

        public string Group
        {
            get { return group; }
            set { this.SetAndNotify(ref group, value); }
        }

        private Type propertyType;

        /// <summary>
        /// PropertyValueConverter.Convert reads this through IPropertyDefinition. When it is null,
        /// values are returned without conversion.
        /// </summary>
        public Type PropertyType
        {
            get { return propertyType; }
            set { this.SetAndNotify(ref propertyType, value); }
        }

        private Guid? enumTypeId;

        /// <summary>
        /// EnumTypeId and EnumType are independent of each other, like the base-type pair on
        /// TypeMetadata.
        /// </summary>
        public Guid? EnumTypeId
        {
            get { return enumTypeId; }
            set { this.SetAndNotify(ref enumTypeId, value); }
        }

        private EnumTypeMetadata enumType;

        public EnumTypeMetadata EnumType
        {
            get { return enumType; }
            set { this.SetAndNotify(ref enumType, value); }
        }

        private bool isCollection;

        /// <summary>
        /// When this is set, PropertyValueConverter converts enumerable values element by element
        /// into a List of PropertyType.
        /// </summary>
        public bool IsCollection
        {
            get { return isCollection; }
            set { this.SetAndNotify(ref isCollection, value); }
        }

        private bool isSet;

        public bool IsSet
        {
            get { return isSet; }
            set { this.SetAndNotify(ref isSet, value); }
        }

        private bool isOptional;

        public bool IsOptional
        {
            get { return isOptional; }
            set { this.SetAndNotify(ref isOptional, value); }
        }

        private bool isReadOnly;

        public bool IsReadOnly
        {
            get { return isReadOnly; }
            set { this.SetAndNotify(ref isReadOnly, value); }
        }

        private bool allowFreeText;

        public bool AllowFreeText
        {
            get { return allowFreeText; }
            set { this.SetAndNotify(ref allowFreeText, value); }
        }

        private string regex;

        public string Regex
        {
            get { return regex; }
            set { this.SetAndNotify(ref regex, value); }
        }

        private bool regexCI;

        public bool RegexCI
        {
            get { return regexCI; }
            set { this.SetAndNotify(ref regexCI, value); }
        }

        private Guid? extensibleTypeId;

        public Guid? ExtensibleTypeId
        {
            get { return extensibleTypeId; }
            set { this.SetAndNotify(ref extensibleTypeId, value); }
        }

        private Dimension? dimension;

        public Dimension? Dimension
        {
            get { return dimension; }
            set { this.SetAndNotify(ref dimension, value); }
        }

        private UnitSystem? strictUnitSystem;

        public UnitSystem? StrictUnitSystem
        {
            get { return strictUnitSystem; }
            set { this.SetAndNotify(ref strictUnitSystem, value); }
        }

        private DimUnitId? strictUnitId;

        public DimUnitId? StrictUnitId
        {
            get { return strictUnitId; }
            set { this.SetAndNotify(ref strictUnitId, value); }
        }

        private bool disableAutoUnit;

        public bool DisableAutoUnit
        {
            get { return disableAutoUnit; }
            set { this.SetAndNotify(ref disableAutoUnit, value); }
        }

        private object minValue;

        /// <summary>
        /// MinValue, MaxValue and DefaultValue are untyped. Nothing here checks them against
        /// PropertyType.
        /// </summary>
        public object MinValue
        {
            get { return minValue; }
            set { this.SetAndNotify(ref minValue, value); }
        }

        private object maxValue;

        public object MaxValue
        {
            get { return maxValue; }
            set { this.SetAndNotify(ref maxValue, value); }
        }

        private object defaultValue;

        public object DefaultValue
        {
            get { return defaultValue; }
            set { this.SetAndNotify(ref defaultValue, value); }
        }

        private bool isMetadataReadOnly;

        /// <summary>
        /// This is separate from IsReadOnly, and each has its own backing field.
        /// </summary>
        public bool IsMetadataReadOnly
        {
            get { return isMetadataReadOnly; }
            set { this.SetAndNotify(ref isMetadataReadOnly, value); }
        }

        #endregion updatable properties

        #region read-only properties

        /// <summary>
        /// This is computed on every read through the IPropertyDefinition view.
        /// </summary>
        public string ActualDisplayName => ((IPropertyDefinition)this).GetActualDisplayName();

        /// <summary>
        /// The comparison is ordinal and case-sensitive. For example, an Id.Name of "Length" with a
        /// PropertyName of "length" makes IsRenamed true.
        /// </summary>
        public bool IsRenamed => Id.Name != PropertyName;

        #endregion read-only properties

        public override string ToString()
        {
            return ActualDisplayName;
        }

        #region Data mapping

        /// <summary>
        /// This exposes the EnumType object through the interface typed as IEnumTypeMetadata.
        /// </summary>
        IEnumTypeMetadata IPropertyMetadata.EnumType => EnumType;

        IReadOnlyDictionary<string, object> IPropertyMetadata.LinkedObjects => LinkedObjects;

        #endregion Data mapping
    }

    #endregion Properties
}
