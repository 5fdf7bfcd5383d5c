/*
 * Turns XLibrary type ids into CLR types and builds strongly typed entity objects from loosely
 * typed entities or from entity DTOs. Type lookups read the registries and the lock object owned
 * by the factory passed in, so providers sharing one factory see the same registrations. GetEntity
 * creates an instance of the resolved type through its (Guid id, ITypeMetadata) constructor.
 * MapEntity then copies the entity-level fields, and MapProperty copies each property, converting
 * values to the declared property type and wrapping entity references in EntityReference<T> of the
 * registered interface. When the target already holds a value, MapProperty updates that object or
 * collection in place where it can instead of replacing it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data.Repositories;
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Data.XLibraries.DataSource
{
    public class DefaultStrongTypeProvider : IStrongTypeProvider
    {
        /// <summary>
        /// Owner of the type registries and of the lock that the protected properties below forward
        /// to.
        /// </summary>
        private readonly IStrongTypeProviderFactory strongTypeProviderFactory;
        private readonly ITypeMetadataProvider typeMetadataProvider;
        /// <summary>
        /// Handed to every entity this provider maps, together with the metadata provider and this
        /// provider itself.
        /// </summary>
        private readonly IEntityProvider entityProvider;

        public DefaultStrongTypeProvider(IStrongTypeProviderFactory strongTypeProviderFactory, ITypeMetadataProvider typeMetadataProvider, IEntityProvider entityProvider)
        {
            this.strongTypeProviderFactory = strongTypeProviderFactory;
            this.typeMetadataProvider = typeMetadataProvider;
            this.entityProvider = entityProvider;
        }

        protected IReadOnlyDictionary<Guid, Type> TypeDictionary => this.strongTypeProviderFactory.TypeDictionary;
        protected IReadOnlyDictionary<Guid, Type> InterfaceTypeDictionary => this.strongTypeProviderFactory.InterfaceTypeDictionary;
        protected IReadOnlyDictionary<Guid, Type> EnumTypeDictionary => this.strongTypeProviderFactory.EnumTypeDictionary;
        /// <summary>
        /// This is the same object the factory locks while registering types, so the lookups below
        /// never read a dictionary while AddTypes or AddType&lt;TEntity&gt; is writing to it.
        /// </summary>
        protected object SyncRoot => this.strongTypeProviderFactory.SyncRoot;

        /// <summary>
        /// An unregistered id resolves through its metadata base types and finally falls back to
        /// EntityBase, so unknown ids still produce a type.
        /// </summary>
        public Type GetEntityStrongType(Guid typeId)
        {
            lock (this.SyncRoot)
            {
                return FindEntityType(typeId);
            }
        }

        /// <summary>
        /// Same resolution as GetEntityStrongType over the interface registry, ending at IEntity
        /// when nothing matches.
        /// </summary>
        public Type GetEntityInterfaceStrongType(Guid typeId)
        {
            lock (this.SyncRoot)
            {
                return FindEntityTypeInterface(typeId);
            }
        }

        /// <summary>
        /// Returns null when no enum is registered for the id; unlike the entity lookups there is
        /// no base-type fallback.
        /// </summary>
        public Type GetEnumStrongType(Guid enumTypeId)
        {
            lock (this.SyncRoot)
            {
                return FindEnumType(enumTypeId);
            }
        }

        /// <summary>
        /// The type id comes from the first EntityTypeAttribute declared directly on TEntity,
        /// because inherited attributes are excluded; without one, Guid.Empty is looked up. Missing
        /// metadata, or a null metadata provider, ends in an exception. The instance is built
        /// through a (Guid, ITypeMetadata) constructor with a fresh id, so TEntity needs such a
        /// constructor or Activator throws.
        /// </summary>
        public TEntity CreateEntity<TEntity>() where TEntity : class, IEntity
        {
            // Attribute unwrapping
            var entityTypeId = ((EntityTypeAttribute[])typeof(TEntity).GetCustomAttributes(typeof(EntityTypeAttribute), false))?.Cast<EntityTypeAttribute>().FirstOrDefault()?.EntityTypeId ?? Guid.Empty;
            // Get the metadata
            var typeMetadata = typeMetadataProvider?.GetTypeMetadata(entityTypeId);
            if (typeMetadata == null)
            {
                throw new Exception($"Entity type id not found for type {typeof(TEntity).FullName}");
            }
            // Create the entity
            return (TEntity)Activator.CreateInstance(typeof(TEntity), Guid.NewGuid(), typeMetadata);
        }

        /// <summary>
        /// Copies an existing entity into a new instance of its registered CLR type with the same
        /// Id. Metadata already attached to the entity is preferred over a provider lookup, and
        /// skipUnknownType only turns missing metadata into a null result.
        /// </summary>
        public IEntity GetEntity(IEntity entity, bool skipUnknownType = false)
        {
            if (entity == null)
                return null;

            // Get type metadata
            var typeMetadata = entity.Type ?? typeMetadataProvider?.GetTypeMetadata(entity.TypeId);
            if (typeMetadata == null)
            {
                if (skipUnknownType)
                    return null;

                throw new Exception($"Type metadata not found for type {entity.TypeId})");
            }

            // Get the type
            var entityType = GetEntityStrongType(entity.TypeId);
            if (entityType == null)
                throw new Exception($"CLR type not found for XLibrary type {typeMetadata.TypeName}({entity.TypeId})");

            // Create the entity
            var result = (EntityBase)Activator.CreateInstance(entityType, entity.Id, typeMetadata);

            // The new instance is never the source object, so the reference-equality early exit in
            // MapEntity does not fire and all fields and properties are copied.
            MapEntity(entity, result);

            return result;
        }

        public TEntity GetEntity<TEntity>(IEntity entity, bool skipUnknownType = false)
            where TEntity : class, IEntity
        {
            // Returns null both when the entity cannot be resolved and when the built object is
            // not a TEntity, because of the as cast.
            return GetEntity(entity, skipUnknownType) as TEntity;
        }

        public IEntity GetEntity(DataContracts.EntityDto entityDto, bool skipUnknownType = false)
        {
            // A fresh resolution cache per call means references inside this DTO can only resolve
            // to entities built during this same call. The null referencedEntities becomes an
            // empty index.
            return GetEntity(entityDto, new HashedCollection<Guid, IEntity>(x => x.Id), skipUnknownType: skipUnknownType);
        }

        /// <summary>
        /// The cache is checked before the null test, so a DTO whose Id was already built in this
        /// resolution returns that same instance, and shared or cyclic references end up pointing
        /// at one object. The new instance is added to the cache before its properties are mapped,
        /// so a reference back to it found during mapping hits the cache instead of recursing
        /// again. entityResolutionCache must not be null when entityDto is non-null.
        /// entityLibraryId becomes the entity's LibraryId, or Guid.Empty when omitted.
        /// </summary>
        public IEntity GetEntity(DataContracts.EntityDto entityDto, IHashedCollection<Guid, IEntity> entityResolutionCache, IEnumerable<DataContracts.EntityDto> referencedEntities = null, Guid? entityLibraryId = null, bool skipUnknownType = false)
        {
            // Double Dispatch if possible (For The Client Case)
            if (entityDto != null && entityResolutionCache.TryGetByKey(entityDto.Id, out var entity))
            {
                return entity;
            }

            if (entityDto == null)
                return null;

            // Get type metadata
            var typeMetadata = typeMetadataProvider?.GetTypeMetadata(entityDto.TypeId);
            if (typeMetadata == null)
            {
                if (skipUnknownType)
                    return null;

                throw new Exception($"Type metadata not found for type {entityDto.TypeId})");
            }

            // Get the type
            var entityType = GetEntityStrongType(entityDto.TypeId);
            if (entityType == null)
                throw new Exception($"CLR type not found for XLibrary type {typeMetadata.TypeName}({entityDto.TypeId})");

            // Create the entity
            var result = (EntityBase)Activator.CreateInstance(entityType, entityDto.Id, typeMetadata);

            // Default empty reference entity cache
            var referencedEntityCache = referencedEntities as IReadOnlyHashedCollection<Guid, DataContracts.EntityDto>;
            // A caller can pass an already hashed collection so the Id index is not rebuilt on
            // every nested call; MapProperty does this by passing the same collection down when it
            // builds referenced DTOs.
            if (referencedEntityCache == null)
            {
                // Indexed by Id so that nested EntityReference ids can be looked up directly.
                var hashedReferencedEntities = new HashedCollection<Guid, DataContracts.EntityDto>(x => x.Id);
                if (referencedEntities != null)
                    ((ICollection<DataContracts.EntityDto>)hashedReferencedEntities).AddRange(referencedEntities);
                referencedEntityCache = hashedReferencedEntities;
            }

            // Protect against circular references
            entityResolutionCache.Add(result);

            // Map the entity
            MapEntity(entityDto, result, entityLibraryId ?? Guid.Empty, entityResolutionCache, referencedEntityCache);

            return result;
        }

        public TEntity GetEntity<TEntity>(DataContracts.EntityDto entityDto, bool skipUnknownType = false)
            where TEntity : class, IEntity
        {
            return GetEntity(entityDto, new HashedCollection<Guid, IEntity>(x => x.Id), skipUnknownType: skipUnknownType) as TEntity;
        }

        public TEntity GetEntity<TEntity>(DataContracts.EntityDto entityDto, IHashedCollection<Guid, IEntity> entityResolutionCache, IEnumerable<DataContracts.EntityDto> referencedEntities = null, Guid? entityLibraryId = null, bool skipUnknownType = false)
            where TEntity : class, IEntity
        {
            return GetEntity(entityDto, entityResolutionCache, referencedEntities, entityLibraryId, skipUnknownType) as TEntity;
        }

        /// <summary>
        /// Overwrites the entity-level fields from the DTO and then mirrors its property set: each
        /// DTO property is deserialized and mapped, and any property left on the target that the
        /// DTO does not name is removed. The Ids must match. LibraryId comes from the caller rather
        /// than the DTO, and Source and IsReadOnly are not touched here, unlike the IEntity
        /// overload.
        /// </summary>
        private void MapEntity(DataContracts.EntityDto sourceEntity, EntityBase targetEntity, Guid sourceLibraryId, IHashedCollection<Guid, IEntity> entityResolutionCache = null, IReadOnlyHashedCollection<Guid, DataContracts.EntityDto> referencedEntities = null)
        {
            sourceEntity = sourceEntity ?? throw new ArgumentNullException(nameof(sourceEntity));
            targetEntity = targetEntity ?? throw new ArgumentNullException(nameof(targetEntity));

            // Metadata is looked up again from the provider rather than taken from the target
            // instance.
            var typeMetadata = typeMetadataProvider?.GetTypeMetadata(sourceEntity.TypeId);
            if (typeMetadata == null)
            {
                throw new Exception($"Type metadata not found for type {sourceEntity.TypeId})");
            }

            if (sourceEntity.Id != targetEntity.Id)
            {
                throw new ArgumentException("Mismatch source entity Id", nameof(sourceEntity));
            }

            // Copy all but properties
            targetEntity.Type = typeMetadata;
            targetEntity.EntityProvider = this.entityProvider;
            targetEntity.TypeMetadataProvider = this.typeMetadataProvider;
            targetEntity.StrongTypeProvider = this;
            targetEntity.RevisionId = sourceEntity.RevisionId;
            targetEntity.LibraryId = sourceLibraryId;

            // Synchronize properties
            foreach (var property in sourceEntity.Properties)
            {
                this.MapProperty(property, typeMetadata, targetEntity, entityResolutionCache, referencedEntities);
            }

            // Keys are copied with ToList before removal, so the collection is not modified while
            // it is being enumerated. For example, target {A, B, C} and DTO {A, C} removes only B.
            foreach (var propertyNameToRemove in targetEntity.Properties.Keys.ToList().Except(sourceEntity.Properties.Select(x => x.Name)))
            {
                targetEntity.Properties.Remove(propertyNameToRemove);
            }
        }

        /// <summary>
        /// Maps one entity object onto another with the same TypeId; the Id is not compared here.
        /// Passing the same instance, including null for both, returns at once. Values are already
        /// objects, so MapProperty runs without resolution caches, and any unresolved reference is
        /// wrapped through the EntityReference&lt;T&gt; constructor.
        /// </summary>
        public void MapEntity(IEntity sourceEntity, EntityBase targetEntity)
        {
            if (sourceEntity == targetEntity) return;

            sourceEntity = sourceEntity ?? throw new ArgumentNullException(nameof(sourceEntity));
            targetEntity = targetEntity ?? throw new ArgumentNullException(nameof(targetEntity));

            var typeMetadata = sourceEntity.Type ?? typeMetadataProvider?.GetTypeMetadata(sourceEntity.TypeId);
            if (typeMetadata == null)
            {
                throw new Exception($"Type metadata not found for type {sourceEntity.TypeId})");
            }

            // The target's own TypeId is compared, so a target of another type is rejected before
            // any of its fields are overwritten.
            if (sourceEntity.TypeId != targetEntity.TypeId)
            {
                throw new ArgumentException("Mismatch TypeId", nameof(sourceEntity));
            }

            // Copy all but properties
            targetEntity.Type = typeMetadata;
            targetEntity.EntityProvider = this.entityProvider;
            targetEntity.TypeMetadataProvider = this.typeMetadataProvider;
            targetEntity.StrongTypeProvider = this;
            targetEntity.RevisionId = sourceEntity.RevisionId;
            targetEntity.Source = sourceEntity.Source;
            targetEntity.LibraryId = sourceEntity.LibraryId;
            targetEntity.IsReadOnly = sourceEntity.IsReadOnly;

            // Synchronize properties
            foreach (var property in sourceEntity.Properties)
            {
                this.MapProperty(property.Key, property.Value, typeMetadata, targetEntity);
            }

            // Uses the same key snapshot as the DTO overload: target properties that the source
            // lacks are removed.
            foreach (var propertyNameToRemove in targetEntity.Properties.Keys.ToList().Except(sourceEntity.Properties.Keys))
            {
                targetEntity.Properties.Remove(propertyNameToRemove);
            }
        }

        /// <summary>
        /// Sets one property on the target. The value is first normalized against the property
        /// metadata: it is converted when its runtime type differs from the declared type, and
        /// entity references become EntityReference&lt;T&gt; of the registered interface. If the
        /// target already holds a value, equal entity references, same-Id entities and List/HashSet
        /// collections are updated in place; anything else replaces the stored value. Properties
        /// without metadata are stored as given.
        /// </summary>
        private void MapProperty(string propertyName, object propertyValue, ITypeMetadata typeMetadata, EntityBase targetEntity, IHashedCollection<Guid, IEntity> entityResolutionCache = null, IReadOnlyHashedCollection<Guid, DataContracts.EntityDto> referencedEntities = null)
        {
            // Ensure Enumeration Types
            typeMetadata.DefaultProperties.TryGetByKey(propertyName, out var propertyMetadata);
            if (propertyValue != null && propertyMetadata != null)
            {
                var t = propertyValue.GetType();
                // Unknown values are skipped during conversion rather than failing. t is refreshed
                // because the reference checks below compare against the converted type.
                if (t != propertyMetadata.PropertyType)
                {
                    propertyValue = PropertyValueConverter.Convert(propertyValue, propertyMetadata, skipUnknownValues: true);
                    t = propertyValue.GetType();
                }

                // For reference properties PropertyType is the reference type itself.
                // ExtensibleTypeId supplies the XLibrary type id whose registered interface
                // becomes T, and .Value throws InvalidOperationException when it is absent.
                if (typeof(Data.XLibraries.DataContracts.EntityReference).IsAssignableFrom(propertyMetadata.PropertyType))
                {
                    var typeId = propertyMetadata.ExtensibleTypeId.Value;
                    var strongType = this.GetEntityInterfaceStrongType(typeId);
                    if (strongType == null)
                        throw new Exception($"CLR interface type not found for XLibrary type {typeId}");

                    // t2 is EntityReference<I> for the resolved interface I; a value already of
                    // exactly this type is left as it is.
                    var t2 = typeof(EntityReference<>).MakeGenericType(strongType);
                    if (propertyValue is Data.XLibraries.DataContracts.EntityReference entityReference && t != t2)
                    {
                        // Resolution against cached entities or sibling DTOs happens only when
                        // both collections are supplied, as on the DTO path. An id already in the
                        // cache reuses that instance; otherwise a matching referenced DTO is built
                        // recursively with the reference's LibraryId.
                        if (entityResolutionCache != null && referencedEntities != null)
                        {
                            // Double Dispatch, rather than a recursive lookup
                            if (entityResolutionCache.TryGetByKey(entityReference.Id, out var entity))
                            {
                                propertyValue = Activator.CreateInstance(t2, entity);
                            }
                            else if (referencedEntities.TryGetByKey(entityReference.Id, out var redirectedEntityDto))
                            {
                                entity = this.GetEntity(redirectedEntityDto, entityResolutionCache, referencedEntities: referencedEntities, entityLibraryId: entityReference.LibraryId);
                                propertyValue = Activator.CreateInstance(t2, entity);
                            }
                        }

                        // Recursive look ups
                        if (propertyValue.GetType() != t2)
                        {
                            // Reached when no caches were passed or neither of them holds the
                            // referenced id.
                            propertyValue = Activator.CreateInstance(t2, propertyValue, this.entityProvider, this);
                        }
                    }
                    else if (propertyMetadata.IsCollection && !typeof(IEnumerable<>).MakeGenericType(t2).IsAssignableFrom(t))
                    {
                        // The value must enumerate as plain EntityReference items, otherwise this
                        // cast throws InvalidCastException. Each item is resolved like the single
                        // reference above and collected in a List<EntityReference<I>> sized to the
                        // item count.
                        var erCollection = (IEnumerable<Data.XLibraries.DataContracts.EntityReference>)propertyValue;
                        var count = erCollection.Count();
                        var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(t2), count);

                        foreach (var er2 in erCollection)
                        {
                            var er = er2;
                            if (er.GetType() != t2)
                            {
                                if (entityResolutionCache != null && referencedEntities != null)
                                {
                                    // Double Dispatch, rather than a recursive lookup
                                    if (entityResolutionCache.TryGetByKey(er.Id, out var entity))
                                    {
                                        er = (Data.XLibraries.DataContracts.EntityReference)Activator.CreateInstance(t2, entity);
                                    }
                                    else if (referencedEntities.TryGetByKey(er.Id, out var redirectedEntityDto))
                                    {
                                        entity = this.GetEntity(redirectedEntityDto, entityResolutionCache, referencedEntities: referencedEntities, entityLibraryId: er.LibraryId);
                                        er = (Data.XLibraries.DataContracts.EntityReference)Activator.CreateInstance(t2, entity);
                                    }
                                }

                                // Recursive look ups
                                if (er.GetType() != t2)
                                {
                                    er = (Data.XLibraries.DataContracts.EntityReference)Activator.CreateInstance(t2, er, this.entityProvider, this);
                                }
                            }

                            list.Add(er);
                        }

                        // The list is handed to the HashSet<T>(IEnumerable<T>) constructor, so
                        // items that are equal under the reference type's equality collapse into
                        // one.
                        if (propertyMetadata.IsSet)
                        {
                            propertyValue = Activator.CreateInstance(typeof(HashSet<>).MakeGenericType(t2), list);
                        }
                        else
                        {
                            propertyValue = list;
                        }
                    }
                }
            }

            // A missing key leaves oldPropertyValue null, which leads either to the collection
            // initialization below or to a plain set.
            targetEntity.Properties.TryGetValue(propertyName, out var oldPropertyValue);

            // We must guarantee that our highest level collections are initialized.
            // For instance, a ObservableCollection<T> could have previously been a
            // ReadOnlyObservableCollection<T> that has degenerated to null.
            if (oldPropertyValue == null && propertyValue != null && propertyMetadata != null && propertyMetadata.IsCollection)
            {
                // PropertyType serves as the element type here. The empty collection is stored and
                // adopted as the old value, so the merge code below fills this same instance.
                object collection;
                if (propertyMetadata.IsSet)
                {
                    collection = Activator.CreateInstance(typeof(HashSet<>).MakeGenericType(propertyMetadata.PropertyType));
                }
                else
                {
                    collection = Activator.CreateInstance(typeof(List<>).MakeGenericType(propertyMetadata.PropertyType));
                }

                targetEntity.SetPropertyValue(propertyName, collection);
                oldPropertyValue = collection;
            }

            if (oldPropertyValue != null)
            {
                // Equal values are not replaced. For equal entity references whose wrapped
                // entities are different objects, the new entity's data is copied into the
                // existing EntityBase, so holders of the old reference see the update.
                if (object.Equals(oldPropertyValue, propertyValue))
                {
                    if (oldPropertyValue is IEntityReference er && propertyValue is IEntityReference newEntityReference)
                    {
                        var e1 = er.Entity;
                        var newEntity = newEntityReference.Entity;
                        if (!object.Equals(e1, newEntity))
                        {
                            if (e1 is EntityBase eb)
                            {
                                MapEntity(newEntity, eb);
                            }
                        }
                    }

                    return;
                }

                // Matching source and target entity
                if (oldPropertyValue is EntityBase eb1 && propertyValue is IEntity e2 && !object.Equals(eb1, e2) && eb1.Id == e2.Id)
                {
                    // A different object with the same Id is merged into the existing entity: old
                    // Id X and new Id X leave the old instance in place, filled with the new
                    // fields.
                    this.MapEntity(e2, eb1);
                    return;
                }

                // Only List<T> and HashSet<T> targets are merged in place. Other collection types,
                // or a list whose element type does not accept the new values, fall through to a
                // plain replace.
                if (oldPropertyValue is IEnumerable enumerable && propertyValue is IEnumerable propertyValueEnumerable && !object.Equals(enumerable, propertyValueEnumerable))
                {
                    var t = enumerable.GetType();
                    if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                    {
                        var oldList = (IList)enumerable;
                        var entityType = t.GetGenericArguments()[0];

                        // Ensure the value type is convertible
                        var valuesType = propertyValueEnumerable.GetType();
                        // The new sequence must be an IEnumerable<T> for the list's own T before
                        // MapList runs on it.
                        if (typeof(IEnumerable<>).MakeGenericType(entityType).IsAssignableFrom(valuesType))
                        {
                            this.MapList(propertyValueEnumerable, oldList);
                            return;
                        }
                    }
                    else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(HashSet<>))
                    {
                        // Flatten to list
                        var l = new List<object>(enumerable.Cast<object>());

                        // Map
                        this.MapList(propertyValueEnumerable, l);

                        // Copy back into set collection
                        var entityType = t.GetGenericArguments()[0];
                        // Reflection is used because T is known only at run time.
                        // CopyEnumerableToSet clears the set and re-adds the mapped items, so the
                        // same HashSet instance is kept.
                        GetType().GetMethod("CopyEnumerableToSet", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).MakeGenericMethod(entityType).Invoke(this, new object[] { l, enumerable });
                        return;
                    }
                }
            }

            // Fallback when there is no metadata, no old value, or no in-place merge applied.
            targetEntity.SetPropertyValue(propertyName, propertyValue);
        }

        /// <summary>
        /// Passes two delegates to SynchronizeWith. The first reports a pair as matching when the
        /// items are equal, or when the new item is an IEntity and the old one an EntityBase with
        /// the same Id. The second receives a source and a destination item: for entity references
        /// it copies the source's entity into the destination's EntityBase, and for entities it
        /// maps the source into the destination, so existing objects keep their identity.
        /// </summary>
        private void MapList(IEnumerable newEnumerable, IList oldList)
        {
            oldList.SynchronizeWith(newEnumerable,
                // Matching source and target entity
                (src, dst) =>
                {
                    if (!object.Equals(src, dst))
                    {
                        if (src is IEntity srcEntity && dst is EntityBase dstEntity)
                            return srcEntity.Id == dstEntity.Id;
                        else
                            return false;

                    }
                    else
                    {
                        return true;
                    }
                },
                // Synchronize Routines
                itemMapper: (src, dst) =>
                {
                    // Matching source and target entity
                    if (src is IEntityReference sre && dst is IEntityReference dre)
                    {
                        var e1 = sre.Entity;
                        var e2 = dre.Entity;
                        if (!object.Equals(e1, e2))
                        {
                            if (e2 is EntityBase eb)
                            {
                                this.MapEntity(e1, eb);
                            }
                        }

                        return;
                    }

                    if (!object.Equals(src, dst))
                    {
                        // Matching source and target entity
                        if (src is IEntity srcEntity && dst is EntityBase targetEntity)
                        {
                            this.MapEntity(srcEntity, targetEntity);
                            return;
                        }
                    }
                });
        }

        /// <summary>
        /// Clears and refills the given set instead of creating a new one; each item is cast to T.
        /// </summary>
        private void CopyEnumerableToSet<T>(IEnumerable src, ISet<T> dst)
        {
            dst.Clear();
            foreach (var item in src)
                dst.Add((T)item);
        }

        /// <summary>
        /// DTO property values arrive serialized. They are decoded with the shared default
        /// serializer and then take the same path as object values, with the resolution caches
        /// passed along.
        /// </summary>
        private void MapProperty(DataContracts.PropertyValueDto propertyValueDto, ITypeMetadata typeMetadata, EntityBase targetEntity, IHashedCollection<Guid, IEntity> entityResolutionCache, IReadOnlyHashedCollection<Guid, DataContracts.EntityDto> referencedEntities)
        {
            // Deserialize the value
            var propertyValue = XLibSerializationHelper.DefaultValueSerializer.Deserialize(propertyValueDto.Value);
            MapProperty(propertyValueDto.Name, propertyValue, typeMetadata, targetEntity, entityResolutionCache, referencedEntities);
        }

        /// <summary>
        /// Walks the metadata base-type chain until a registered class is found. For example, if
        /// type C derives from B and only B has a CLR class, C resolves to B's class. With no
        /// match, or no metadata provider, the result is EntityBase.
        /// </summary>
        private Type FindEntityType(Guid typeId)
        {
            if (TypeDictionary.TryGetValue(typeId, out var result))
            {
                return result;
            }
            else
            {
                var typeMetadata = typeMetadataProvider?.GetTypeMetadata(typeId);
                while (typeMetadata != null)
                {
                    if (TypeDictionary.TryGetValue(typeMetadata.Id, out var strongType))
                        return strongType;

                    typeMetadata = typeMetadataProvider?.GetTypeMetadata(typeMetadata.BaseTypeId);
                }
            }

            return typeof(EntityBase);
        }

        /// <summary>
        /// Same walk as FindEntityType, over the interface registry, ending at IEntity.
        /// </summary>
        private Type FindEntityTypeInterface(Guid typeId)
        {
            if (InterfaceTypeDictionary.TryGetValue(typeId, out var result))
            {
                return result;
            }
            else
            {
                var typeMetadata = typeMetadataProvider?.GetTypeMetadata(typeId);
                while (typeMetadata != null)
                {
                    if (InterfaceTypeDictionary.TryGetValue(typeMetadata.Id, out var strongType))
                        return strongType;

                    typeMetadata = typeMetadataProvider?.GetTypeMetadata(typeMetadata.BaseTypeId);
                }
            }

            return typeof(IEntity);
        }

        /// <summary>
        /// Finds the CLR equivalent for an XLibrary enumeration
        /// </summary>
        /// <param name="enumTypeId">XLibrary enumeration Id</param>
        /// <returns>CLR enum type</returns>
        private Type FindEnumType(Guid enumTypeId)
        {
            // An unregistered id yields null instead of a fallback type.
            if (EnumTypeDictionary.TryGetValue(enumTypeId, out var result))
            {
                return result;
            }

            return null;
        }
    }
}
