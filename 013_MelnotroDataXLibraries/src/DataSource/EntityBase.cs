using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// Base of the strong typed entity classes ([EntityType] classes of the layer stack, material and
    /// manufacturing libraries). Property values are kept by name in <see cref="Properties"/>; the typed
    /// getters read them through the metadata of the type that declares the property.
    /// </summary>
    public class EntityBase : IEntity, IEntityDefinition
    {
        public EntityBase(Guid id, ITypeMetadata type)
        {
            Id = id;
            Type = type;
            Properties = new EntityPropertiesDictionary(this);
        }

        public Guid Id { get; }

        private ITypeMetadata type;
        private Guid typeId;

        public ITypeMetadata Type
        {
            get { return type; }
            set
            {
                type = value;
                if (value != null)
                    typeId = value.Id;
            }
        }

        public Guid TypeId => typeId;

        public Guid? CategoryId { get; set; }

        public int RevisionId { get; set; }

        public string Source { get; set; }

        public Guid LibraryId { get; set; }

        public bool IsReadOnly { get; set; }

        public IEntityProvider EntityProvider { get; set; }

        public ITypeMetadataProvider TypeMetadataProvider { get; set; }

        public IStrongTypeProvider StrongTypeProvider { get; set; }

        public EntityPropertiesDictionary Properties { get; }

        public virtual EntityReference Reference => new EntityReference(Id, LibraryId == Guid.Empty ? (Guid?)null : LibraryId, DisplayName);

        public IEnumerable<object> DisplayNameParts => Type == null ? new object[0] : this.GetDisplayNameParts(Type);

        public string DisplayName => Type == null ? null : this.GetDisplayName(Type);

        IReadOnlyDictionary<string, object> IEntity.Properties => Properties;

        IReadOnlyDictionary<string, object> IEntityDefinition.Properties => Properties;

        /// <summary>
        /// Reads a property (or its metadata default) and converts it with the metadata of the type
        /// <paramref name="typeId"/>, which is this entity's type or one of its base types.
        /// </summary>
        public object GetPropertyValue(string propertyName, Guid typeId)
        {
            var value = Properties[propertyName];
            var declaringType = Type;
            while (declaringType != null && declaringType.Id != typeId)
            {
                declaringType = declaringType.BaseType;
            }

            IPropertyMetadata propertyMetadata = null;
            if (declaringType != null)
                declaringType.DefaultProperties.TryGetByKey(propertyName, out propertyMetadata);

            return propertyMetadata == null ? value : PropertyValueConverter.Convert(value, propertyMetadata, skipUnknownValues: true);
        }

        public T GetPropertyValue<T>(string propertyName, Guid typeId)
        {
            return ConvertValue<T>(GetPropertyValue(propertyName, typeId));
        }

        public void SetPropertyValue(string propertyName, object value)
        {
            Properties[propertyName] = value;
        }

        protected T? ConvertToNullable<T>(object value) where T : struct
        {
            if (value == null)
                return null;
            return ConvertValue<T>(value);
        }

        /// <summary>
        /// A list property of references seen as a collection of typed references; changes to it
        /// are changes of the property.
        /// </summary>
        protected ICollection<IEntityReference<TEntity>> GetEntityReferenceCollectionPropertyValue<TEntity>(string propertyName)
            where TEntity : IEntity
        {
            var value = Properties[propertyName];
            if (value is ICollection<IEntityReference<TEntity>> collection)
                return collection;
            if (!(value is ICollection<EntityReference<TEntity>> typedCollection))
            {
                // Kept as references of the class type, the form the strong-type provider stores
                // and the value serializer writes as entity references.
                typedCollection = new List<EntityReference<TEntity>>(ResolveReferences<TEntity>(value));
                Properties[propertyName] = typedCollection;
            }
            return typedCollection.AsGeneralizedCollection<EntityReference<TEntity>, IEntityReference<TEntity>>();
        }

        /// <summary>
        /// A set property of references seen as a set of typed references.
        /// </summary>
        protected ISet<IEntityReference<TEntity>> GetEntityReferenceSetPropertyValue<TEntity>(string propertyName)
            where TEntity : IEntity
        {
            var value = Properties[propertyName];
            if (value is ISet<IEntityReference<TEntity>> set)
                return set;
            if (!(value is ISet<EntityReference<TEntity>> typedSet))
            {
                typedSet = new HashSet<EntityReference<TEntity>>(ResolveReferences<TEntity>(value));
                Properties[propertyName] = typedSet;
            }
            return typedSet.AsConvertibleSet<EntityReference<TEntity>, IEntityReference<TEntity>>(x => x, x => (EntityReference<TEntity>)x);
        }

        private IEnumerable<EntityReference<TEntity>> ResolveReferences<TEntity>(object value)
            where TEntity : IEntity
        {
            if (!(value is IEnumerable enumerable) || value is string)
                yield break;

            foreach (var item in enumerable)
            {
                if (item is EntityReference<TEntity> typed)
                    yield return typed;
                else if (item is EntityReference entityReference)
                    yield return new EntityReference<TEntity>(entityReference, EntityProvider, StrongTypeProvider);
            }
        }

        /// <summary>
        /// A set of stored integers seen as a set of enum values (a new set on each read).
        /// </summary>
        protected ISet<TEnum> ConvertEnumSet<TEnum>(IEnumerable<int> values) where TEnum : struct
        {
            var result = new HashSet<TEnum>();
            if (values != null)
            {
                foreach (var value in values)
                    result.Add((TEnum)Enum.ToObject(typeof(TEnum), value));
            }
            return result;
        }

        internal static T ConvertValue<T>(object value)
        {
            if (value == null)
                return default(T);
            if (value is T typed)
                return typed;

            var targetType = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (targetType.IsEnum)
                return (T)(value is string s ? Enum.Parse(targetType, s, true) : Enum.ToObject(targetType, value));
            if (targetType == typeof(TimeSpan) && value is string text)
                return (T)(object)TimeSpan.Parse(text, CultureInfo.InvariantCulture);
            return (T)System.Convert.ChangeType(value, targetType, CultureInfo.InvariantCulture);
        }

        public override string ToString()
        {
            return DisplayName ?? Id.ToString();
        }
    }
}
