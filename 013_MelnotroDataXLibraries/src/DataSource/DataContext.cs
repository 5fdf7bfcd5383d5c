/*
 * Holds the in-memory XLibraries model (clients, categories, enum types, types, their extensions,
 * entities and entity extensions) in observable collections keyed by name, Id or
 * EntityExtensionId, and keeps the links between these objects consistent. Changes are grouped in
 * nested data change scopes, and the delegate given to the scope manager rebuilds enum types, then
 * the type hierarchy from its roots downward, then entities, before disposing the scope's state
 * tracker. Each rebuild drops objects whose referenced parent is gone and relinks the rest through
 * the UpdateRelations overloads. The entity step reads the tracker's removed, affected and
 * modified objects to choose which entities get type metadata re-applied. Property renaming runs
 * separately against a tracker passed in by the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Mapping;
using Melnotro.Infrastructure.Transactions;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// Represents the data context which aggregates XLibraries data objects,
    /// performs data consistency checks and provides access to data.
    /// </summary>
    internal class DataContext: ObservableObject
    {
        #region Collections of clients, categories, types, enum types, entities, etc.

        /// <summary>
        /// All clients registered in the hub.
        /// </summary>
        public ObservableHashedCollection<string, XLibClient> Clients { get; } =
            new ObservableHashedCollection<string, XLibClient>(x => x.Name);

        /// <summary>
        /// All categories stored in the data source.
        /// </summary>
        public ObservableHashedCollection<Guid, Category> Categories { get; } =
            new ObservableHashedCollection<Guid, Category>(x => x.Id);

        /// <summary>
        /// All enum types stored in the data source.
        /// </summary>
        public ObservableHashedCollection<Guid, EnumTypeMetadata> EnumTypes { get; } =
            new ObservableHashedCollection<Guid, EnumTypeMetadata>(x => x.Id);

        /// <summary>
        /// All enum type extensions registered in the data source.
        /// </summary>
        public ObservableHashedCollection<Guid, EnumTypeExtensionMetadata> EnumTypeExtensions { get; } =
            new ObservableHashedCollection<Guid, EnumTypeExtensionMetadata>(x => x.Id);

        /// <summary>
        /// All types stored in the data source.
        /// </summary>
        public ObservableHashedCollection<Guid, TypeMetadata> Types { get; } =
            new ObservableHashedCollection<Guid, TypeMetadata>(x => x.Id);

        /// <summary>
        /// All type extensions registered in the data source.
        /// </summary>
        public ObservableHashedCollection<Guid, TypeExtensionMetadata> TypeExtensions { get; } =
            new ObservableHashedCollection<Guid, TypeExtensionMetadata>(x => x.Id);

        /// <summary>
        /// All entities stored in the data source.
        /// </summary>
        public ObservableHashedCollection<Guid, Entity> Entities { get; } =
            new ObservableHashedCollection<Guid, Entity>(x => x.Id);

        /// <summary>
        /// All entity extensions registered in the data source.
        /// </summary>
        public ObservableHashedCollection<EntityExtensionId, EntityExtension> EntityExtensions { get; } =
            new ObservableHashedCollection<EntityExtensionId, EntityExtension>(x => x.Id);

        #endregion

        #region Construction and properties

        /// <summary>
        /// Instantiates a new data context.
        /// </summary>
        /// <param name="dataSource">The source data source.</param>
        public DataContext(XLibraryDataSource dataSource)
        {
            DataSource = dataSource;

            // The first delegate is the rebuild run for a scope. The factory passes true to
            // DataChangeScope only when the manager has no outer scope, so only the outermost
            // scope gets that flag. Entering an outermost scope registers the source's
            // DataContextTracker as a source of that scope's StateTracker.
            DataChangeScopeManager = new NestedScopeManager<DataChangeScope>(
                x =>
                {
                    // Enum types go first because rebuilding types resolves each property's
                    // EnumType from EnumTypes.
                    RebuildEnumTypeHierarchy();
                    // Types must be rebuilt before entities, because RebuildEntities drops
                    // entities whose TypeId no longer exists and applies metadata from the types'
                    // aggregated properties.
                    RebuildTypeHierarchy();
                    RebuildEntities(x);
                    // The tracker is disposed only after RebuildEntities has read its removed,
                    // affected and modified objects.
                    x.StateTracker.Dispose();
                }, scopeFactory: (manager, _) => new DataChangeScope(manager.OuterScope == null),
                outerScopeEnterAction: x => x.StateTracker.RegisterSource(DataSource.DataContextTracker));
        }

        private XLibraryDataSource DataSource { get; }

        private ExternalDataSynchronizer DataSynchronizer => DataSource.DataSynchronizer;

        /// <summary>
        /// Used in ApplyTypePropertyRenaming to copy the remaining fields of an old
        /// PropertyMetadata onto its renamed replacement.
        /// </summary>
        private IMapper DCtoDCMapper => DataSource.DCToDCMapper;

        #endregion

        #region DataChangeScope

        /// <summary>
        /// Gets or sets the manager of nested data change scopes.
        /// </summary>
        private NestedScopeManager<DataChangeScope> DataChangeScopeManager { get; set; }

        /// <summary>
        /// The rebuild delegate set up in the constructor later works from the returned scope's
        /// StateTracker and its UpdatedFromSource sets.
        /// </summary>
        internal DataChangeScope NewDataChangeScope() => DataChangeScopeManager.NewScope();

        #endregion

        #region Global rebuilding

        private void RebuildEnumTypeHierarchy()
        {
            // Extensions whose extended enum type is gone are dropped first, so the per-type loop
            // below only meets extensions with a valid target.
            EnumTypeExtensions.RemoveAll(t => !EnumTypes.ContainsKey(t.ExtendedEnumTypeId));

            foreach (var enumType in EnumTypes)
            {
                RebuildEnumTypeHierarchy(enumType);
            }
        }

        /// <summary>
        /// Orphans are removed repeatedly until none remain, so a type whose base is removed in
        /// this pass is removed as well.
        /// </summary>
        private void RebuildTypeHierarchy()
        {
            // Remove invalid types.
            Func<TypeMetadata, bool> isOrphan = t => !t.BaseTypeId.Equals(Guid.Empty) && !Types.ContainsKey(t.BaseTypeId);
            // A type whose BaseTypeId is Guid.Empty is a root and never an orphan. For example,
            // with A missing, B based on A is removed, and C based on B goes in the same pass or a
            // later one.
            while (Types.Any(isOrphan))
            {
                Types.RemoveAll(isOrphan);
            }
            // This runs after all orphan passes, so extensions of types removed in any pass are
            // dropped as well.
            TypeExtensions.RemoveAll(t => !Types.ContainsKey(t.ExtendedTypeId));

            // Starting from Guid.Empty visits root types first and then walks down depth-first, so
            // a base type's aggregated properties are updated before those of its derived types.
            RebuildInheritedTypesHierarchy(Guid.Empty);
        }

        private void RebuildEnumTypeHierarchy(EnumTypeMetadata enumType)
        {
            UpdateRelations(enumType);

            foreach (var enumTypeExtension in EnumTypeExtensions
                .Where(ete => ete.ExtendedEnumTypeId.Equals(enumType.Id)).ToList())
            {
                UpdateRelations(enumTypeExtension);
            }

            // Aggregated values are updated only after the enum type's linked objects and
            // extension links are set.
            enumType.AggregatedValues.Update();
        }

        private void RebuildTypeHierarchy(TypeMetadata type)
        {
            // The base type was already rebuilt earlier in the depth-first walk, so linking to it
            // here sees its current state.
            UpdateRelations(type);

            // ToList takes a snapshot of the matches because UpdateRelations can remove an
            // extension from TypeExtensions.
            foreach (var typeExtension in TypeExtensions.Where(te => te.ExtendedTypeId.Equals(type.Id)).ToList())
            {
                UpdateRelations(typeExtension);
            }

            // Aggregation runs after the base link and extension links are set, so it sees both.
            type.AggregatedProperties.Update();

            foreach (var property in type.AggregatedProperties)
            {
                // Resolves the enum type and linked objects of every aggregated property of this
                // type.
                UpdateRelations(property);
            }

            // Recursion into derived types; each type reached this way has just had its base
            // rebuilt.
            RebuildInheritedTypesHierarchy(type.Id);
        }

        private void RebuildInheritedTypesHierarchy(Guid baseTypeId)
        {
            // The snapshot lets UpdateRelations remove a type from Types while the loop runs.
            foreach (var t in Types.Where(t => t.BaseTypeId.Equals(baseTypeId)).ToList())
            {
                RebuildTypeHierarchy(t);
            }
        }

        /// <summary>
        /// Runs four stages in order: detach and drop what was removed or lost its parent, relink
        /// what remains, apply raw values from the external source, then re-apply type metadata to
        /// every entity the scope touched.
        /// </summary>
        private void RebuildEntities(DataChangeScope scope)
        {
            #region Remove obsolete

            // Entities the tracker reports as removed are detached from their type and from the
            // pending source updates. Their extensions are detached from their type extensions the
            // same way, so no stale object is synchronized later.
            foreach (var entity in scope.StateTracker.GetRemovedObjects<Entity>())
            {
                Types.Dictionary.GetOrDefault(entity.TypeId)?.Entities.Remove(entity);
                scope.UpdatedFromSourceEntities.Remove(entity);

                foreach (var ext in entity.EntityExtensions)
                {
                    TypeExtensions.Dictionary.GetOrDefault(ext.Id.TypeExtensionId)?.EntityExtensions.Remove(ext);
                    scope.UpdatedFromSourceEntityExtensions.Remove(ext);
                }
            }

            // Removed entity extensions are detached from both sides of their relation and from
            // the pending source updates.
            foreach (var entityExtension in scope.StateTracker.GetRemovedObjects<EntityExtension>())
            {
                TypeExtensions.Dictionary.GetOrDefault(entityExtension.Id.TypeExtensionId)?
                    .EntityExtensions.Remove(entityExtension);
                Entities.Dictionary.GetOrDefault(entityExtension.Id.EntityId)?
                    .EntityExtensions.Remove(entityExtension);
                scope.UpdatedFromSourceEntityExtensions.Remove(entityExtension);
            }

            // Entities whose type was removed by the type rebuild are dropped here. The snapshot
            // is needed because the loop removes from Entities.
            foreach (var entity in Entities.Where(e => !Types.ContainsKey(e.TypeId)).ToList())
            {
                Entities.Remove(entity);
                scope.UpdatedFromSourceEntities.Remove(entity);
            }

            foreach (var entity in scope.StateTracker.GetRemovedObjects<Entity>())
            {
                Types.Dictionary.GetOrDefault(entity.TypeId)?.Entities.Remove(entity);
                scope.UpdatedFromSourceEntities.Remove(entity);
            }

            // This runs after the entity removal above, so extensions of entities just dropped
            // fail the Entities check and are removed too.
            foreach (var entityExtension in EntityExtensions
                .Where(ex => !TypeExtensions.ContainsKey(ex.Id.TypeExtensionId) || !Entities.ContainsKey(ex.Id.EntityId))
                .ToList())
            {
                EntityExtensions.Remove(entityExtension);
                scope.UpdatedFromSourceEntityExtensions.Remove(entityExtension);
            }

            #endregion

            #region Update remaining relations

            // Snapshot, because UpdateRelations removes an entity whose type is missing.
            foreach (var entity in Entities.ToList())
            {
                UpdateRelations(entity);
            }

            // Snapshot, because UpdateRelations removes an extension whose type extension or
            // entity is missing.
            foreach (var entityExtension in EntityExtensions.ToList())
            {
                UpdateRelations(entityExtension);
            }

            #endregion

            #region Apply updates from external data source

            // Raw values are mapped only after relations are set, because mapping reads
            // entity.Type. Passing false skips extensions, which the next loop handles.
            foreach (var entity in scope.UpdatedFromSourceEntities)
            {
                SynchronizeEntityPropertiesFromRawProperties(entity, false);
                entity.RawProperties = null;
            }

            foreach (var entityExtension in scope.UpdatedFromSourceEntityExtensions)
            {
                SynchronizeEntityExtensionPropertiesFromRawProperties(entityExtension);
                entityExtension.RawProperties = null;
            }

            #endregion

            #region Rebuild affected entities

            // A type counts as affected if it changed itself, if its aggregated property
            // collection changed, or if one of its properties changed while the type still exists.
            var modifiedProperties = new HashSet<PropertyMetadata>(scope.StateTracker.GetAffectedObjects<PropertyMetadata>());
            var affectedTypes = new HashSet<TypeMetadata>(scope.StateTracker.GetAffectedObjects<TypeMetadata>());
            affectedTypes.UnionWith(scope.StateTracker.GetAffectedObjects<AggregatedTypePropertyCollection>().Select(x => x.Type));
            affectedTypes.UnionWith(modifiedProperties.Where(x => Types.ContainsKey(x.Id.TypeId)).Select(x => Types[x.Id.TypeId]));

            // HashSets collapse duplicates, so an entity reached by several routes is rebuilt
            // once. This includes all entities of affected types and those just filled from the
            // source.
            var affectedEntities = new HashSet<Entity>(scope.StateTracker.GetAffectedObjects<Entity>());
            affectedEntities.UnionWith(scope.StateTracker.GetAffectedObjects<EntityExtension>().Select(x => x.ExtendedEntity));
            affectedEntities.UnionWith(scope.StateTracker.GetModifiedObjects<EntityPropertyCollection>().Select(x => x.Entity));
            affectedEntities.UnionWith(scope.StateTracker.GetModifiedObjects<EntityExtensionPropertyCollection>()
                .Select(x => x.EntityExtension.ExtendedEntity));
            affectedEntities.UnionWith(affectedTypes.SelectMany(x => x.Entities));
            affectedEntities.UnionWith(scope.UpdatedFromSourceEntities);

            foreach (var entity in affectedEntities)
            {
                // Passing true converts values and, through the default removeNotExisted, removes
                // properties no longer defined.
                UpdateEntityPropertiesHierarchy(entity, true);
            }

            #endregion
        }

        /// <summary>
        /// Maps raw values by property name onto Properties keyed by PropertyId. For example, with
        /// default properties Name and Size and raw values Name = x and Size = null, Properties
        /// ends with only Name. Null values are not mapped, and every unmapped key is removed,
        /// including keys outside DefaultProperties.
        /// </summary>
        private void SynchronizeEntityPropertiesFromRawProperties(Entity entity, bool includingExtensions)
        {
            if (includingExtensions)
            {
                foreach (var entityExtension in entity.EntityExtensions)
                {
                    SynchronizeEntityExtensionPropertiesFromRawProperties(entityExtension);
                }
            }

            var mappedProperties = new HashSet<PropertyId>();

            foreach (var property in entity.Type.AggregatedProperties.DefaultProperties)
            {
                var value = entity.RawProperties.GetOrDefault(property.Id.Name);
                if (value!= null)
                {
                    entity.Properties[property.Id] = value;
                    mappedProperties.Add(property.Id);
                }
            }

            // ToList is needed because keys are removed while they are enumerated.
            foreach (var property in entity.Properties.Keys.Except(mappedProperties).ToList())
            {
                entity.Properties.Remove(property);
            }
        }

        /// <summary>
        /// Same mapping as for entities, using the type extension's own Properties instead of the
        /// type's aggregated defaults.
        /// </summary>
        private void SynchronizeEntityExtensionPropertiesFromRawProperties(EntityExtension entityExtension)
        {
            var mappedProperties = new HashSet<PropertyId>();

            foreach (var property in entityExtension.TypeExtension.Properties)
            {
                var value = entityExtension.RawProperties.GetOrDefault(property.Id.Name);
                if (value != null)
                {
                    entityExtension.Properties[property.Id] = value;
                    mappedProperties.Add(property.Id);
                }
            }

            foreach (var property in entityExtension.Properties.Keys.Except(mappedProperties).ToList())
            {
                entityExtension.Properties.Remove(property);
            }
        }

        #endregion

        #region Relation updates

        /// <summary>
        /// With no LinkedObjectsProvider, the existing LinkedObjects are left as they are; a null
        /// result from the provider clears them.
        /// </summary>
        private void UpdateRelations(EnumTypeMetadata enumType)
        {
            if (DataSource.LinkedObjectsProvider != null)
            {
                var linkedObjects = DataSource.LinkedObjectsProvider.GetLinkedObjectsForEnumType(enumType.Id);
                if (linkedObjects != null)
                {
                    enumType.LinkedObjects.SynchronizeWith(linkedObjects);
                }
                else
                {
                    enumType.LinkedObjects.Clear();
                }
            }
        }

        private void UpdateRelations(EnumTypeExtensionMetadata enumTypeExtension)
        {
            // An extension whose enum type is gone removes itself from EnumTypeExtensions and is
            // not relinked.
            var extendedType = EnumTypes.Dictionary.GetOrDefault(enumTypeExtension.ExtendedEnumTypeId);

            if (extendedType == null)
            {
                EnumTypeExtensions.Remove(enumTypeExtension);
                return;
            }

            // Relinking moves the extension from the old enum type's list to the new one, so it is
            // not left listed under the old one.
            if (enumTypeExtension.ExtendedEnumType != extendedType)
            {
                enumTypeExtension.ExtendedEnumType?.EnumTypeExtensions.Remove(enumTypeExtension);
                enumTypeExtension.ExtendedEnumType = extendedType;
                enumTypeExtension.ExtendedEnumType?.EnumTypeExtensions.AddOrReplace(enumTypeExtension);
            }
        }

        private void UpdateRelations(TypeMetadata type)
        {
            // Stays null for root types, whose BaseTypeId is Guid.Empty.
            TypeMetadata baseType = null;

            if (!type.BaseTypeId.Equals(Guid.Empty))
            {
                baseType = Types.Dictionary.GetOrDefault(type.BaseTypeId);

                if (baseType == null)
                {
                    Types.Remove(type);
                    return;
                }
            }

            // InheritedTypes lists are changed only when the resolved base differs from the
            // current one; for a root type, BaseType becomes null.
            if (type.BaseType != baseType)
            {
                type.BaseType?.InheritedTypes.Remove(type);
                type.BaseType = baseType;
                type.BaseType?.InheritedTypes.AddOrReplace(type);
            }

            // Linked objects follow the same rule as for enum types: kept without a provider,
            // cleared on a null result.
            if (DataSource.LinkedObjectsProvider != null)
            {
                var linkedObjects = DataSource.LinkedObjectsProvider.GetLinkedObjectsForType(type.Id);
                if (linkedObjects != null)
                {
                    type.LinkedObjects.SynchronizeWith(linkedObjects);
                }
                else
                {
                    type.LinkedObjects.Clear();
                }
            }
        }

        private void UpdateRelations(TypeExtensionMetadata typeExtension)
        {
            var extendedType = Types.Dictionary.GetOrDefault(typeExtension.ExtendedTypeId);

            // An extension whose type is gone removes itself from TypeExtensions and is not
            // relinked.
            if (extendedType == null)
            {
                TypeExtensions.Remove(typeExtension);
                return;
            }

            if (typeExtension.ExtendedType != extendedType)
            {
                typeExtension.ExtendedType?.TypeExtensions.Remove(typeExtension);
                typeExtension.ExtendedType = extendedType;
                typeExtension.ExtendedType?.TypeExtensions.AddOrReplace(typeExtension);
            }
        }

        private void UpdateRelations(PropertyMetadata property)
        {
            if (property.EnumTypeId != null)
            {
                // If EnumTypeId is set but that enum type is not in EnumTypes, EnumType becomes
                // null rather than failing.
                property.EnumType = EnumTypes.Dictionary.GetOrDefault(property.EnumTypeId.Value);
            }
            else
            {
                property.EnumType = null;
            }

            if (DataSource.LinkedObjectsProvider != null)
            {
                var linkedObjects = DataSource.LinkedObjectsProvider.GetLinkedObjectsForProperty(property.Id);
                if (linkedObjects != null)
                {
                    property.LinkedObjects.SynchronizeWith(linkedObjects);
                }
                else
                {
                    property.LinkedObjects.Clear();
                }
            }
        }

        private void UpdateRelations(Entity entity)
        {
            var type = Types.Dictionary.GetOrDefault(entity.TypeId);
            // An entity whose type is missing removes itself from Entities.
            if (type == null)
            {
                Entities.Remove(entity);
                return;
            }

            // Only when the type changes, including the first link when Type is null, is the
            // entity's extension set rebuilt from every extension in the context that carries this
            // entity's Id.
            if (entity.Type != type)
            {
                entity.Type?.Entities.Remove(entity);
                entity.Type = type;
                entity.Type?.Entities.AddOrReplace(entity);

                entity.EntityExtensions.SynchronizeWith(
                    EntityExtensions.Where(x => x.Id.EntityId.Equals(entity.Id)).ToDictionary(x => x.Id));
            }
        }

        private void UpdateRelations(EntityExtension entityExtension)
        {
            // Both ends must exist; a missing type extension or entity removes the extension from
            // the context.
            var typeExtension = TypeExtensions.Dictionary.GetOrDefault(entityExtension.Id.TypeExtensionId);
            if (typeExtension == null)
            {
                EntityExtensions.Remove(entityExtension);
                return;
            }

            var entity = Entities.Dictionary.GetOrDefault(entityExtension.Id.EntityId);
            if (entity == null)
            {
                EntityExtensions.Remove(entityExtension);
                return;
            }

            if (entityExtension.TypeExtension != typeExtension)
            {
                entityExtension.TypeExtension?.EntityExtensions.Remove(entityExtension);
                entityExtension.TypeExtension = typeExtension;
                entityExtension.TypeExtension?.EntityExtensions.AddOrReplace(entityExtension);
            }

            if (entityExtension.ExtendedEntity != entity)
            {
                entityExtension.ExtendedEntity?.EntityExtensions.Remove(entityExtension);
                entityExtension.ExtendedEntity = entity;
                entityExtension.ExtendedEntity?.EntityExtensions.AddOrReplace(entityExtension);
            }
        }

        /// <summary>
        /// Extensions are converted before the entity, and aggregation runs last, so
        /// AggregatedProperties reflects the converted values. With convertValues false, only the
        /// aggregation is refreshed.
        /// </summary>
        private void UpdateEntityPropertiesHierarchy(Entity entity, bool convertValues, bool removeNotExisted = true)
        {
            if (convertValues)
            {
                foreach (var entityExtension in entity.EntityExtensions)
                {
                    entityExtension.ApplyTypeMetadata(removeNotExisted);
                }

                entity.ApplyTypeMetadata(removeNotExisted);
            }

            entity.AggregatedProperties.Update();
        }
        #endregion

        #region Configuration

        /// <summary>
        /// Renames tracked property metadata in two passes. The first removes every old definition
        /// and moves non-null values out of entities and entity extensions into side dictionaries
        /// keyed by owner and old PropertyId. The second adds the new definitions and puts the
        /// values back under the new Ids. Keeping the passes apart means renaming A to B and B to A
        /// removes both before either is added.
        /// </summary>
        public void ApplyTypePropertyRenaming(ObjectStateTracker dataStateTracker)
        {
            var impactedTypes = new HashSet<TypeMetadata>();
            var impactedEntities = new HashSet<Entity>();
            var renamedProperties = dataStateTracker.GetObjectsInState<PropertyMetadata>(
                s => (s.Target as PropertyMetadata).IsRenamed);

            var propertyValues = new Dictionary<Tuple<Entity, PropertyId>, object>();
            var extensionPropertyValues = new Dictionary<Tuple<EntityExtension, PropertyId>, object>();

            foreach (var propertyUpdate in renamedProperties)
            {
                // A non-null TypeExtensionId means the property belongs to a type extension rather
                // than to the type itself.
                if (propertyUpdate.Id.TypeExtensionId != null)
                {
                    var updateExtension = TypeExtensions[propertyUpdate.Id.TypeExtensionId.Value];
                    updateExtension.Properties.Remove(propertyUpdate);

                    foreach (var entityExtension in updateExtension.EntityExtensions)
                    {
                        if (entityExtension.Properties.TryGetValue(propertyUpdate.Id, out var value))
                        {
                            // Only non-null values are moved; a null value stays under the old Id.
                            if (value != null)
                            {
                                entityExtension.Properties.Remove(propertyUpdate.Id);
                                extensionPropertyValues.Add(
                                    new Tuple<EntityExtension, PropertyId>(entityExtension, propertyUpdate.Id), value);
                            }
                        }
                    }

                    // All entities of the extended type are queued for the rebuild at the end.
                    impactedTypes.Add(updateExtension.ExtendedType);
                    impactedEntities.UnionWith(updateExtension.ExtendedType.Entities);
                }
                else
                {
                    var updateType = Types[propertyUpdate.Id.TypeId];
                    updateType.Properties.Remove(propertyUpdate);

                    foreach (var entity in updateType.Entities)
                    {
                        if (entity.Properties.TryGetValue(propertyUpdate.Id, out var value))
                        {
                            if (value != null)
                            {
                                entity.Properties.Remove(propertyUpdate.Id);
                                propertyValues.Add(new Tuple<Entity, PropertyId>(entity, propertyUpdate.Id), value);
                                impactedEntities.Add(entity);
                            }
                        }
                    }

                    impactedTypes.Add(updateType);
                    impactedEntities.UnionWith(updateType.Entities);
                }
            }

            foreach (var @update in renamedProperties)
            {
                if (update.Id.TypeExtensionId != null)
                {
                    var updateExtension = TypeExtensions[update.Id.TypeExtensionId.Value];
                    // The new Id keeps TypeId and TypeExtensionId and takes the new PropertyName,
                    // and the mapper then copies the rest of the old metadata onto it. For
                    // example, Size renamed to Length gives an Id named Length, and each stored
                    // value for Size is added under that Id.
                    var propertyMetadata = new PropertyMetadata(new PropertyId(update.Id.TypeId, update.Id.TypeExtensionId, update.PropertyName), update.Source);
                    DCtoDCMapper.Map(update, propertyMetadata);
                    updateExtension.Properties.Add(propertyMetadata);

                    foreach (var entityExtension in updateExtension.EntityExtensions)
                    {
                        if (extensionPropertyValues.TryGetValue(new Tuple<EntityExtension, PropertyId>(entityExtension, update.Id), out var value))
                        {
                            entityExtension.Properties.Add(propertyMetadata.Id, value);
                        }
                    }
                }
                else
                {
                    // Same as the extension branch, but the definition goes to the type and the
                    // values come from propertyValues.
                    var updateType = Types[update.Id.TypeId];
                    var propertyMetadata = new PropertyMetadata(new PropertyId(update.Id.TypeId, update.Id.TypeExtensionId, update.PropertyName), update.Source);
                    DCtoDCMapper.Map(update, propertyMetadata);
                     updateType.Properties.Add(propertyMetadata);

                    foreach (var entity in updateType.Entities)
                    {
                        if (propertyValues.TryGetValue(new Tuple<Entity, PropertyId>(entity, update.Id), out var value))
                        {
                            entity.Properties.Add(propertyMetadata.Id, value);
                        }
                    }
                }
            }

            // Type hierarchy should be rebuilt
            foreach (var type in impactedTypes)
            {
                // Re-aggregates each impacted type's properties and walks down into its derived
                // types.
                RebuildTypeHierarchy(type);
            }

            // Entity properties hierarchy should be rebuilt
            foreach (var entity in impactedEntities)
            {
                // convertValues and removeNotExisted are both false because values were already
                // moved under the new Ids, so only the aggregated properties are refreshed.
                UpdateEntityPropertiesHierarchy(entity, false, false);
            }
        }

        #endregion
    }
}
