/*
 * Defines the observable in-memory objects a data source builds: entities with their extensions
 * and property dictionaries, categories that point to a parent, and enum types with their
 * extensions and values. Each object takes its identity (Id and Source) in the constructor and
 * never changes it; every other settable member goes through SetAndNotify on ObservableObject.
 * Each collection class stores the object that created it, so code holding only a collection can
 * reach its owner. The data-contract interfaces are implemented explicitly and read from the
 * aggregated collections, or wrap collections in generalized read-only views.
 */
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data;
using Melnotro.Infrastructure.Data.Repositories;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Globalization;
using System;
using System.Collections.Generic;

namespace Melnotro.Data.XLibraries.DataSource
{
    #region Entities

    /// <summary>
    /// An observable entity exposed both as IEntity and as IEntityDefinition. Id, Source and
    /// LibraryId are fixed once constructed, while type, revision, category and read-only state can
    /// be changed later, with notification.
    /// </summary>
    internal class Entity : ObservableObject, IEntity, IEntityDefinition
    {
        public Entity(Guid id, string source, Guid libraryId)
        {
            Id = id;
            Source = source;
            LibraryId = libraryId;
            // Both collections receive this entity as their owner. They are created once here and
            // can never be replaced, because the properties have no setters.
            Properties = new EntityPropertyCollection(this);
            AggregatedProperties = new AggregatedEntityPropertyCollection(this);
        }

        #region public properties

        public Guid Id { get; }

        public string Source { get; }

        public Guid LibraryId { get; }

        /// <summary>
        /// A new EntityReference is built on every read from Id and the current DisplayName, so a
        /// reference taken before Type changes keeps the old display name.
        /// </summary>
        public EntityReference Reference => new EntityReference(Id, DisplayName);

        /// <summary>
        /// Extensions are keyed by their EntityExtensionId. Adding an extension here does not set
        /// its ExtendedEntity, so callers have to keep both sides in step themselves.
        /// </summary>
        public ObservableHashedCollection<EntityExtensionId, EntityExtension> EntityExtensions { get; } = new ObservableHashedCollection<EntityExtensionId, EntityExtension>(x => x.Id);

        #endregion public properties

        #region internal properties

        /// <summary>
        /// A plain auto-property: assigning it raises no change notification, unlike the updatable
        /// properties below. The constructor never sets it, so it stays null until a caller assigns
        /// it.
        /// </summary>
        internal Dictionary<string, object> RawProperties { get; set; }

        #endregion internal properties

        #region updatable properties

        private TypeMetadata type;

        /// <summary>
        /// Type and TypeId are stored separately. Setting one never updates the other, so code that
        /// changes the type must set both to keep them consistent.
        /// </summary>
        public TypeMetadata Type
        {
            get { return type; }
            set { this.SetAndNotify(ref type, value); }
        }

        private Guid typeId;

        public Guid TypeId
        {
            get { return typeId; }
            set { this.SetAndNotify(ref typeId, value); }
        }

        private int revisionId;

        public int RevisionId
        {
            get { return revisionId; }
            set { this.SetAndNotify(ref revisionId, value); }
        }

        private Guid? categoryId;

        public Guid? CategoryId
        {
            get { return categoryId; }
            set { this.SetAndNotify(ref categoryId, value); }
        }

        private bool isReadOnly;
        public bool IsReadOnly
        {
            get { return isReadOnly; }
            set { this.SetAndNotify(ref isReadOnly, value); }
        }

        /// <summary>
        /// Has no backing field and is recomputed from Type on every read, so the result follows
        /// whatever Type holds at that moment.
        /// </summary>
        public IEnumerable<object> DisplayNameParts => this.GetDisplayNameParts(Type);

        /// <summary>
        /// Also computed from Type on each read; setting Type raises notification through
        /// SetAndNotify on the type field, not directly for this name.
        /// </summary>
        public string DisplayName => this.GetDisplayName(Type);

        #endregion updatable properties

        #region updatable collections

        public EntityPropertyCollection Properties { get; }

        public AggregatedEntityPropertyCollection AggregatedProperties { get; }
        #endregion updatable collections

        #region Data Mapping

        #region IEntity

        /// <summary>
        /// The interface view returns the same TypeMetadata instance, typed as ITypeMetadata.
        /// </summary>
        ITypeMetadata IEntity.Type => Type;

        #endregion IEntity

        #region IEntityDefinition

        /// <summary>
        /// The definition view reads the string-keyed DefaultProperties of the aggregated
        /// collection, not Properties, which is keyed by PropertyId.
        /// </summary>
        IReadOnlyDictionary<string, object> IEntityDefinition.Properties => AggregatedProperties.DefaultProperties;

        #endregion IEntityDefinition

        /// <summary>
        /// The IEntity view returns the same DefaultProperties dictionary as IEntityDefinition, so
        /// both interfaces see identical data.
        /// </summary>
        IReadOnlyDictionary<string, object> IEntity.Properties => AggregatedProperties.DefaultProperties;

        #endregion Data Mapping
    }

    /// <summary>
    /// An observable extension of an entity. Id and Source are fixed at construction; the extended
    /// entity, type extension, revision and read-only flag can be changed later.
    /// </summary>
    internal class EntityExtension : ObservableObject
    {
        public EntityExtension(EntityExtensionId id, string source)
        {
            Id = id;
            Source = source;
            Properties = new EntityExtensionPropertyCollection(this);
        }

        #region public properties

        public EntityExtensionId Id { get; }

        public string Source { get; }

        #endregion public properties

        #region internal properties

        /// <summary>
        /// Like Entity.RawProperties, this raises no notification when set and is null until
        /// assigned.
        /// </summary>
        internal Dictionary<string, object> RawProperties { get; set; }

        #endregion internal properties

        #region updatable properties

        /// <summary>
        /// Holds the entity being extended. It is not tied to Entity.EntityExtensions, so setting
        /// it does not add this extension to that collection.
        /// </summary>
        private Entity extendedEntity;

        public Entity ExtendedEntity
        {
            get { return extendedEntity; }
            set { this.SetAndNotify(ref extendedEntity, value); }
        }

        private TypeExtensionMetadata typeExtension;

        public TypeExtensionMetadata TypeExtension
        {
            get { return typeExtension; }
            set { this.SetAndNotify(ref typeExtension, value); }
        }

        private int revisionId;

        public int RevisionId
        {
            get { return revisionId; }
            set { this.SetAndNotify(ref revisionId, value); }
        }

        private bool isReadOnly;

        public bool IsReadOnly
        {
            get { return isReadOnly; }
            set { this.SetAndNotify(ref isReadOnly, value); }
        }

        #endregion updatable properties

        #region updatable collections

        public EntityExtensionPropertyCollection Properties { get; }

        #endregion updatable collections
    }

    /// <summary>
    /// An observable dictionary of entity values keyed by PropertyId. It stores the entity that
    /// owns it, which is given at construction and cannot be changed.
    /// </summary>
    internal class EntityPropertyCollection : ObservableDictionary<PropertyId, object>
    {
        public EntityPropertyCollection(Entity entity)
        {
            Entity = entity;
        }

        public Entity Entity { get; }
    }

    /// <summary>
    /// The same shape as EntityPropertyCollection, but owned by an EntityExtension.
    /// </summary>
    internal class EntityExtensionPropertyCollection : ObservableDictionary<PropertyId, object>
    {
        public EntityExtensionPropertyCollection(EntityExtension entityExtension)
        {
            EntityExtension = entityExtension;
        }

        public EntityExtension EntityExtension { get; }
    }

    #endregion Entities

    #region Type metadata

    #region EnumTypes

    /// <summary>
    /// An observable extension of an enum type that contributes its own values. The object
    /// reference and the id of the extended enum type are set independently, so both need updating
    /// together.
    /// </summary>
    internal class EnumTypeExtensionMetadata : ObservableObject
    {
        public EnumTypeExtensionMetadata(Guid id, string source)
        {
            Id = id;
            Source = source;
            Values = new EnumTypeExtensionValueCollection(this);
        }

        #region public properties

        public Guid Id { get; }

        public string Source { get; }

        #endregion public properties

        #region updatable properties

        private EnumTypeMetadata extendedEnumType;

        public EnumTypeMetadata ExtendedEnumType
        {
            get { return extendedEnumType; }
            set { this.SetAndNotify(ref extendedEnumType, value); }
        }

        private Guid extendedEnumTypeId;

        public Guid ExtendedEnumTypeId
        {
            get { return extendedEnumTypeId; }
            set { this.SetAndNotify(ref extendedEnumTypeId, value); }
        }

        private bool isMetadataReadOnly;

        public bool IsMetadataReadOnly
        {
            get { return isMetadataReadOnly; }
            set { this.SetAndNotify(ref isMetadataReadOnly, value); }
        }

        #endregion updatable properties

        #region updatable collections

        public EnumTypeExtensionValueCollection Values { get; }

        #endregion updatable collections
    }

    internal class EnumTypeExtensionValueCollection : ObservableHashedCollection<string, EnumValueMetadata>
    {
        /// <summary>
        /// The key is only the Name part of each value's EnumValueId, so lookups in this collection
        /// use that string rather than the full id.
        /// </summary>
        public EnumTypeExtensionValueCollection(EnumTypeExtensionMetadata enumTypeExtension) : base(x => x.Id.Name)
        {
            EnumTypeExtension = enumTypeExtension;
        }

        public EnumTypeExtensionMetadata EnumTypeExtension { get; }
    }

    /// <summary>
    /// An observable category node. ParentId and Parent are separate fields that neither updates
    /// the other; one can hold a parent while the other stays null.
    /// </summary>
    internal class Category : ObservableObject, ICategory, ICategoryDefinition
    {
        public Category(Guid id, string source)
        {
            Id = id;
            Source = source;
        }

        #region Public properties

        public Guid Id { get; }

        public string Source { get; }

        #endregion Public properties

        #region Updatable properties

        private Guid? parentId;

        public Guid? ParentId
        {
            get { return parentId; }
            set { this.SetAndNotify(ref parentId, value); }
        }

        #endregion Updatable properties

        #region Updatable navigational properties

        private Category parent;

        public Category Parent
        {
            get { return parent; }
            set { this.SetAndNotify(ref parent, value); }
        }

        #endregion Updatable navigational properties

        #region Data Mapping

        #region ICategory

        /// <summary>
        /// Returns Parent typed as ICategory. It is null for a root category, or whenever only
        /// ParentId has been set.
        /// </summary>
        ICategory ICategory.Parent => Parent;

        #endregion ICategory

        #endregion Data Mapping

        #region Updatable properties

        private int defaultOrdering;

        public int DefaultOrdering
        {
            get { return defaultOrdering; }
            set { this.SetAndNotify(ref defaultOrdering, value); }
        }

        private LString displayName;

        public LString DisplayName
        {
            get { return displayName; }
            set { this.SetAndNotify(ref displayName, value); }
        }

        /// <summary>
        /// The field is named isReadOnly but backs IsMetadataReadOnly, the only public member that
        /// reads or writes it.
        /// </summary>
        private bool isReadOnly;
        public bool IsMetadataReadOnly
        {
            get { return isReadOnly; }
            set { this.SetAndNotify(ref isReadOnly, value); }
        }

        #endregion Updatable properties
    }

    /// <summary>
    /// An observable enum type. Its own values live in Values, and the interface views read from
    /// AggregatedValues; both collections receive this instance as their owner.
    /// </summary>
    internal class EnumTypeMetadata : ObservableObject, IEnumTypeMetadata, IEnumTypeDefinition
    {
        public EnumTypeMetadata(Guid id, string source)
        {
            Id = id;
            Source = source;
            Values = new EnumTypeValueCollection(this);
            AggregatedValues = new AggregatedEnumTypeValueCollection(this);
        }

        #region public properties

        public Guid Id { get; }

        public string Source { get; }

        /// <summary>
        /// Extensions are keyed by their Guid Id. Adding one does not set its ExtendedEnumType or
        /// ExtendedEnumTypeId.
        /// </summary>
        public ObservableHashedCollection<Guid, EnumTypeExtensionMetadata> EnumTypeExtensions { get; } = new ObservableHashedCollection<Guid, EnumTypeExtensionMetadata>(x => x.Id);

        #endregion public properties

        #region updatable properties

        private string enumName;

        public string EnumName
        {
            get { return enumName; }
            set { this.SetAndNotify(ref enumName, value); }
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

        private bool isReadOnly;

        public bool IsMetadataReadOnly
        {
            get { return isReadOnly; }
            set { this.SetAndNotify(ref isReadOnly, value); }
        }

        /// <summary>
        /// Holds a System.Type, for example typeof(int). Setting it raises a change notification
        /// like the other updatable properties.
        /// </summary>
        private Type valueType;

        public Type ValueType
        {
            get { return valueType; }
            set { this.SetAndNotify(ref valueType, value); }
        }

        #endregion updatable properties

        #region internal properties

        /// <summary>
        /// Although the region calls it internal, this is public and mutable. The interface exposes
        /// the same instance only as an IReadOnlyDictionary.
        /// </summary>
        public ObservableDictionary<string, object> LinkedObjects { get; } = new ObservableDictionary<string, object>();

        #endregion internal properties

        #region read-only properties

        /// <summary>
        /// The cast selects the GetActualDisplayName overload defined for IEnumTypeDefinition. The
        /// value is computed again on every read.
        /// </summary>
        public string ActualDisplayName => ((IEnumTypeDefinition)this).GetActualDisplayName();

        #endregion read-only properties

        #region updatable collections

        public EnumTypeValueCollection Values { get; }

        public AggregatedEnumTypeValueCollection AggregatedValues { get; }

        #endregion updatable collections

        /// <summary>
        /// Gives the display text so the object shows readably wherever it is converted to a
        /// string.
        /// </summary>
        public override string ToString()
        {
            return ActualDisplayName;
        }

        #region Data mapping

        #region IEnumTypeMetadata

        /// <summary>
        /// Wraps AggregatedValues as an IEnumValueMetadata collection keyed by EnumValueId, while
        /// DefaultValues on the next line keeps string keys.
        /// </summary>
        IReadOnlyHashedCollection<EnumValueId, IEnumValueMetadata> IEnumTypeMetadata.Values => AggregatedValues.AsGeneralizedReadOnlyHashedCollection<EnumValueId, EnumValueMetadata, IEnumValueMetadata>();

        IReadOnlyHashedCollection<string, IEnumValueMetadata> IEnumTypeMetadata.DefaultValues => AggregatedValues.DefaultValues.AsGeneralizedReadOnlyHashedCollection<string, EnumValueMetadata, IEnumValueMetadata>();

        IReadOnlyDictionary<string, object> IEnumTypeMetadata.LinkedObjects => LinkedObjects;

        #endregion IEnumTypeMetadata

        #region IEnumTypeDefinition

        /// <summary>
        /// Unlike IEnumTypeMetadata.Values, the definition view wraps only this type's own Values,
        /// keyed by value name, and not the aggregated set.
        /// </summary>
        IReadOnlyHashedCollection<string, IEnumValueDefinition> IEnumTypeDefinition.Values => Values.AsGeneralizedReadOnlyHashedCollection<string, EnumValueMetadata, IEnumValueDefinition>();

        #endregion IEnumTypeDefinition

        #endregion Data mapping
    }

    /// <summary>
    /// Values owned by one enum type, keyed by Id.Name as in EnumTypeExtensionValueCollection, with
    /// a back-reference to that type.
    /// </summary>
    internal class EnumTypeValueCollection : ObservableHashedCollection<string, EnumValueMetadata>
    {
        public EnumTypeValueCollection(EnumTypeMetadata enumType) : base(x => x.Id.Name)
        {
            EnumType = enumType;
        }

        public EnumTypeMetadata EnumType { get; }
    }

    /// <summary>
    /// An observable enum value. Id is fixed, while Name, Value, the localized texts and the
    /// ordering can be changed later.
    /// </summary>
    internal class EnumValueMetadata : ObservableObject, IEnumValueMetadata, IEnumValueDefinition
    {
        public EnumValueMetadata(EnumValueId id, string source)
        {
            Id = id;
            Source = source;
            // Name starts as a copy of id.Name, so IsRenamed is false until Name is changed.
            Name = id.Name;
        }

        #region public properties

        public EnumValueId Id { get; }

        public string Source { get; }

        #endregion public properties

        #region updatable properties

        private string name;

        public string Name
        {
            get { return name; }
            set { this.SetAndNotify(ref name, value); }
        }

        private object valueObj;

        public object Value
        {
            get { return valueObj; }
            set { this.SetAndNotify(ref valueObj, value); }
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

        #endregion updatable properties

        #region read-only properties

        public string ActualDisplayName => ((IEnumValueDefinition)this).GetActualDisplayName();

        /// <summary>
        /// Uses ordinal, case-sensitive string inequality. For example, with Id.Name "Red", setting
        /// Name to "red" makes this true, and setting it back to "Red" makes it false.
        /// </summary>
        public bool IsRenamed => Id.Name != Name;

        #endregion read-only properties

        /// <summary>
        /// Returns the computed display text, as EnumTypeMetadata.ToString does.
        /// </summary>
        public override string ToString()
        {
            return ActualDisplayName;
        }
    }
    #endregion EnumTypes

    #endregion Type metadata
}
