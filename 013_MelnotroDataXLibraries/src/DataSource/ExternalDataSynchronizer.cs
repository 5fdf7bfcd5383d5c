/*
 * Loads library content into the shared data context and writes tracked context changes back to
 * the libraries. UpdateAllFromSource reads the chosen clients' libraries into LibraryContent
 * snapshots through Run, which blocks on a pool-thread task, and then AddFromSource turns the
 * transfer objects into context objects inside one data change scope. UpdateSources groups the
 * tracker's removed ids and affected objects into one SourceChanges per Source name, maps the
 * surviving objects to transfer objects, and hands each group to WriteLibrary for one unit of
 * work. Both directions read the context and the two mappers from the data source on each use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Infrastructure.Data;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Linq;
using Melnotro.Infrastructure.Mapping;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// Moves data between the data context and the libraries of its clients: loads every object of
    /// a library into the context (tagged with the client's name as Source), and writes the objects
    /// changed in the context back to the library of their source. Library work runs on a pool
    /// thread, outside the data source's ambient transaction scope, and is waited for.
    /// </summary>
    internal class ExternalDataSynchronizer
    {
        public ExternalDataSynchronizer(XLibraryDataSource dataSource)
        {
            DataSource = dataSource;
        }

        private XLibraryDataSource DataSource { get; }

        /// <summary>
        /// These properties read through to the data source on every access rather than caching, so
        /// the synchronizer always uses the context and mappers the data source holds at the time
        /// of the call.
        /// </summary>
        private DataContext DataContext => DataSource.DataContext;

        private IMapper DtoToDCMapper => DataSource.DtoToDCMapper;

        private IMapper DCToDtoMapper => DataSource.DCToDtoMapper;

        #region Loading

        /// <summary>
        /// Loads the content of the named sources (all sources when null) into the data context, in
        /// one data change scope, so relations and entity values are built once when it closes. An
        /// object whose id is already in the context (for example a library shared by two sources)
        /// is kept from the first source that brought it.
        /// </summary>
        public void UpdateAllFromSource(ISet<string> sources = null)
        {
            // A null set selects every client; otherwise a client is kept when its Name passes the
            // set's own Contains check.
            var clients = DataContext.Clients.Where(c => sources == null || sources.Contains(c.Name)).ToList();
            // ToList forces every library read here, one client after another with each read
            // blocking, before the scope opens. If any read throws, nothing has been added to the
            // context yet.
            var contents = clients.Select(c => new { Client = c, Content = Run(() => ReadLibrary(c.Library)) }).ToList();

            using (var scope = DataContext.NewDataChangeScope())
            {
                // Clients are added in the order Clients gave them, and that order decides which
                // source keeps a duplicate id: the first one that brings it.
                foreach (var item in contents)
                    AddFromSource(item.Client, item.Content, scope);

                // Every category in the context is relinked, not just the new ones, because a
                // child can arrive from one source before its parent arrives from a later one. A
                // ParentId that is not in the context gives a null Parent.
                foreach (var category in DataContext.Categories)
                    category.Parent = category.ParentId.HasValue ? DataContext.Categories.Dictionary.GetOrDefault(category.ParentId.Value) : null;
            }
        }

        /// <summary>
        /// A snapshot of one library's whole content. ReadLibrary fills it and AddFromSource reads
        /// it once; each list comes from ToListAsync.
        /// </summary>
        private class LibraryContent
        {
            public List<CategoryDto> Categories;
            public List<EnumTypeDto> EnumTypes;
            public List<EnumTypeExtensionDto> EnumTypeExtensions;
            public List<TypeDto> Types;
            public List<TypeExtensionDto> TypeExtensions;
            public List<EntityDto> Entities;
            public List<EntityExtensionDto> EntityExtensions;
        }

        /// <summary>
        /// The unit of work is opened with true, where WriteLibrary passes no argument. The seven
        /// repositories are read one after another, and Complete runs only after all reads succeed;
        /// if a read throws, the unit of work is only disposed.
        /// </summary>
        private static async Task<LibraryContent> ReadLibrary(IXLibrary library)
        {
            using (var unitOfWork = await library.BeginUnitOfWork(true))
            {
                var content = new LibraryContent
                {
                    Categories = await unitOfWork.Categories.Items.ToListAsync(),
                    EnumTypes = await unitOfWork.EnumTypes.Items.ToListAsync(),
                    EnumTypeExtensions = await unitOfWork.EnumTypeExtensions.Items.ToListAsync(),
                    Types = await unitOfWork.Types.Items.ToListAsync(),
                    TypeExtensions = await unitOfWork.TypeExtensions.Items.ToListAsync(),
                    Entities = await unitOfWork.Entities.Items.ToListAsync(),
                    EntityExtensions = await unitOfWork.EntityExtensions.Items.ToListAsync(),
                };
                await unitOfWork.Complete();
                return content;
            }
        }

        /// <summary>
        /// Objects are added in dependency order: categories, enum types, enum type extensions,
        /// types, type extensions, entities, then entity extensions. Each one is constructed with
        /// its id and this client's name as Source, and then filled by DtoToDCMapper, whose maps
        /// throw if asked to construct a target. The skip is by id only, so a differing copy from a
        /// later source is dropped without comparison.
        /// </summary>
        private void AddFromSource(XLibClient client, LibraryContent content, DataChangeScope scope)
        {
            var source = client.Name;
            var isReadOnly = client.IsReadOnly;

            foreach (var dto in content.Categories.Where(x => !DataContext.Categories.ContainsKey(x.Id)))
            {
                var category = new Category(dto.Id, source);
                DtoToDCMapper.Map(dto, category);
                category.IsMetadataReadOnly = isReadOnly;
                DataContext.Categories.Add(category);
            }

            foreach (var dto in content.EnumTypes.Where(x => !DataContext.EnumTypes.ContainsKey(x.Id)))
            {
                var enumType = new EnumTypeMetadata(dto.Id, source);
                DtoToDCMapper.Map(dto, enumType);
                enumType.IsMetadataReadOnly = isReadOnly;
                // Each enum value's id is built from the owning enum type's id, a null extension
                // id and the value's name. A null Values list adds no values.
                foreach (var valueDto in dto.Values ?? Enumerable.Empty<EnumValueDto>())
                {
                    var enumValue = new EnumValueMetadata(new EnumValueId(enumType.Id, null, valueDto.Name), source);
                    DtoToDCMapper.Map(valueDto, enumValue);
                    enumType.Values.Add(enumValue);
                }
                DataContext.EnumTypes.Add(enumType);
            }

            foreach (var dto in content.EnumTypeExtensions.Where(x => !DataContext.EnumTypeExtensions.ContainsKey(x.Id)))
            {
                var enumTypeExtension = new EnumTypeExtensionMetadata(dto.Id, source);
                DtoToDCMapper.Map(dto, enumTypeExtension);
                enumTypeExtension.IsMetadataReadOnly = isReadOnly;
                foreach (var valueDto in dto.Values ?? Enumerable.Empty<EnumValueDto>())
                {
                    // A value added by an extension has an id that carries both the extended enum
                    // type's id and this extension's id, instead of a null extension id.
                    var enumValue = new EnumValueMetadata(new EnumValueId(dto.ExtendedEnumTypeId, dto.Id, valueDto.Name), source);
                    DtoToDCMapper.Map(valueDto, enumValue);
                    enumTypeExtension.Values.Add(enumValue);
                }
                DataContext.EnumTypeExtensions.Add(enumTypeExtension);
            }

            foreach (var dto in content.Types.Where(x => !DataContext.Types.ContainsKey(x.Id)))
            {
                var type = new TypeMetadata(dto.Id, source);
                DtoToDCMapper.Map(dto, type);
                type.IsMetadataReadOnly = isReadOnly;
                foreach (var propertyDto in dto.Properties ?? Enumerable.Empty<PropertyDto>())
                {
                    // A property defined on the type itself gets an id with a null type extension
                    // id. A null Properties list adds no properties.
                    var property = new PropertyMetadata(new PropertyId(type.Id, null, propertyDto.Name), source);
                    DtoToDCMapper.Map(propertyDto, property);
                    property.IsMetadataReadOnly = isReadOnly;
                    type.Properties.Add(property);
                }
                DataContext.Types.Add(type);
            }

            foreach (var dto in content.TypeExtensions.Where(x => !DataContext.TypeExtensions.ContainsKey(x.Id)))
            {
                var typeExtension = new TypeExtensionMetadata(dto.Id, source);
                DtoToDCMapper.Map(dto, typeExtension);
                typeExtension.IsMetadataReadOnly = isReadOnly;
                foreach (var propertyDto in dto.Properties ?? Enumerable.Empty<PropertyDto>())
                {
                    // A property added by a type extension has an id built from the extended
                    // type's id, this extension's id and the property name.
                    var property = new PropertyMetadata(new PropertyId(dto.ExtendedTypeId, dto.Id, propertyDto.Name), source);
                    DtoToDCMapper.Map(propertyDto, property);
                    property.IsMetadataReadOnly = isReadOnly;
                    typeExtension.Properties.Add(property);
                }
                DataContext.TypeExtensions.Add(typeExtension);
            }

            // Entity values are kept raw (by property name) until the data context has linked the
            // entities to their types when the scope closes.
            foreach (var dto in content.Entities.Where(x => !DataContext.Entities.ContainsKey(x.Id)))
            {
                // Every entity from this client is given the client's library reference id as its
                // library id.
                var entity = new Entity(dto.Id, source, client.LibraryReference.Id);
                DtoToDCMapper.Map(dto, entity);
                entity.IsReadOnly = isReadOnly;
                entity.RawProperties = ToRawProperties(dto.Properties);
                DataContext.Entities.Add(entity);
                // The scope records the entity as brought from source, which makes it one of the
                // entities whose raw values are handled when the scope closes.
                scope.UpdatedFromSourceEntities.Add(entity);
            }

            // No Where filter is used here because the key is a composite built from two fields of
            // the transfer object; it is built first and then checked by the same skip-by-id rule.
            foreach (var dto in content.EntityExtensions)
            {
                var id = new EntityExtensionId(dto.EntityId, dto.TypeExtensionId);
                if (DataContext.EntityExtensions.ContainsKey(id))
                    continue;

                var entityExtension = new EntityExtension(id, source);
                DtoToDCMapper.Map(dto, entityExtension);
                entityExtension.IsReadOnly = isReadOnly;
                entityExtension.RawProperties = ToRawProperties(dto.Properties);
                DataContext.EntityExtensions.Add(entityExtension);
                scope.UpdatedFromSourceEntityExtensions.Add(entityExtension);
            }
        }

        /// <summary>
        /// Values are deserialized with the default value serializer and keyed by property name; a
        /// null list gives an empty dictionary. Two values with the same name make ToDictionary
        /// throw ArgumentException, which stops the whole add, and the using block still disposes
        /// the scope.
        /// </summary>
        private static Dictionary<string, object> ToRawProperties(IEnumerable<PropertyValueDto> properties)
        {
            return (properties ?? Enumerable.Empty<PropertyValueDto>())
                .ToDictionary(x => x.Name, x => XLibSerializationHelper.DefaultValueSerializer.Deserialize(x.Value));
        }

        #endregion

        #region Saving

        /// <summary>
        /// What one source has to write: ids to delete and objects to create or update.
        /// </summary>
        private class SourceChanges
        {
            /// <summary>
            /// Removals are kept as keys only, because the library deletes by key and the removed
            /// objects are not mapped.
            /// </summary>
            public readonly List<Guid> RemovedEnumTypes = new List<Guid>();
            public readonly List<Guid> RemovedEnumTypeExtensions = new List<Guid>();
            public readonly List<Guid> RemovedTypes = new List<Guid>();
            public readonly List<Guid> RemovedTypeExtensions = new List<Guid>();
            public readonly List<Guid> RemovedEntities = new List<Guid>();
            public readonly List<EntityExtensionId> RemovedEntityExtensions = new List<EntityExtensionId>();

            /// <summary>
            /// Each tuple pairs the mapped transfer object with a flag that is true when the
            /// tracker reports the object as added. Write uses that flag to choose Create instead
            /// of Update.
            /// </summary>
            public readonly List<Tuple<EnumTypeDto, bool>> EnumTypes = new List<Tuple<EnumTypeDto, bool>>();
            public readonly List<Tuple<EnumTypeExtensionDto, bool>> EnumTypeExtensions = new List<Tuple<EnumTypeExtensionDto, bool>>();
            public readonly List<Tuple<TypeDto, bool>> Types = new List<Tuple<TypeDto, bool>>();
            public readonly List<Tuple<TypeExtensionDto, bool>> TypeExtensions = new List<Tuple<TypeExtensionDto, bool>>();
            public readonly List<Tuple<EntityDto, bool>> Entities = new List<Tuple<EntityDto, bool>>();
            public readonly List<Tuple<EntityExtensionDto, bool>> EntityExtensions = new List<Tuple<EntityExtensionDto, bool>>();
        }

        /// <summary>
        /// Writes every object the tracker reports as added, changed or removed (a change of an
        /// object's properties, values or property values counts as a change of the object) to
        /// the library of the object's source, one unit of work per source. Objects added and
        /// removed again are not written.
        /// </summary>
        public void UpdateSources(ObjectStateTracker dataStateTracker)
        {
            // The groups are keyed by Source name, and For creates a group the first time a source
            // is seen.
            var changes = new Dictionary<string, SourceChanges>();
            SourceChanges For(string source) => changes.TryGetValue(source, out var c) ? c : (changes[source] = new SourceChanges());
            // An object with no tracker state counts as not added, so it is written with Update.
            bool IsNew(object target) => dataStateTracker.GetState(target)?.IsAdded == true;

            foreach (var x in dataStateTracker.GetRemovedObjects<EnumTypeMetadata>())
                For(x.Source).RemovedEnumTypes.Add(x.Id);
            foreach (var x in dataStateTracker.GetRemovedObjects<EnumTypeExtensionMetadata>())
                For(x.Source).RemovedEnumTypeExtensions.Add(x.Id);
            foreach (var x in dataStateTracker.GetRemovedObjects<TypeMetadata>())
                For(x.Source).RemovedTypes.Add(x.Id);
            foreach (var x in dataStateTracker.GetRemovedObjects<TypeExtensionMetadata>())
                For(x.Source).RemovedTypeExtensions.Add(x.Id);
            foreach (var x in dataStateTracker.GetRemovedObjects<Entity>())
                For(x.Source).RemovedEntities.Add(x.Id);
            foreach (var x in dataStateTracker.GetRemovedObjects<EntityExtension>())
                For(x.Source).RemovedEntityExtensions.Add(x.Id);

            // Changed properties and enum values are materialized once because each list is split
            // twice: members with a null extension id lead to their type or enum type, and the
            // rest lead to their extension. The owner is then written whole.
            var changedProperties = dataStateTracker.GetAffectedNotRemovedObjects<PropertyMetadata>().ToList();
            var changedEnumValues = dataStateTracker.GetAffectedNotRemovedObjects<EnumValueMetadata>().ToList();

            // An enum type is reached by three routes: its own change, a change to its value
            // collection, or a change to one of its values. The Where removes owners that were not
            // found and objects that are no longer the instance registered under their id.
            // Distinct then makes sure an enum type reached by all three routes is written once.
            var enumTypes = dataStateTracker.GetAffectedNotRemovedObjects<EnumTypeMetadata>()
                .Concat(dataStateTracker.GetAffectedNotRemovedObjects<EnumTypeValueCollection>().Select(x => x.EnumType))
                .Concat(changedEnumValues.Where(x => x.Id.EnumTypeExtensionId == null).Select(x => DataContext.EnumTypes.Dictionary.GetOrDefault(x.Id.EnumTypeId)))
                .Where(x => x != null && DataContext.EnumTypes.Dictionary.GetOrDefault(x.Id) == x).Distinct();
            foreach (var x in enumTypes)
                For(x.Source).EnumTypes.Add(Tuple.Create(DCToDtoMapper.Map<EnumTypeMetadata, EnumTypeDto>(x), IsNew(x)));

            // This uses the same three routes as for enum types, with changed values that carry an
            // extension id leading to their enum type extension.
            var enumTypeExtensions = dataStateTracker.GetAffectedNotRemovedObjects<EnumTypeExtensionMetadata>()
                .Concat(dataStateTracker.GetAffectedNotRemovedObjects<EnumTypeExtensionValueCollection>().Select(x => x.EnumTypeExtension))
                .Concat(changedEnumValues.Where(x => x.Id.EnumTypeExtensionId != null).Select(x => DataContext.EnumTypeExtensions.Dictionary.GetOrDefault(x.Id.EnumTypeExtensionId.Value)))
                .Where(x => x != null && DataContext.EnumTypeExtensions.Dictionary.GetOrDefault(x.Id) == x).Distinct();
            foreach (var x in enumTypeExtensions)
                For(x.Source).EnumTypeExtensions.Add(Tuple.Create(DCToDtoMapper.Map<EnumTypeExtensionMetadata, EnumTypeExtensionDto>(x), IsNew(x)));

            // Types are gathered the same way; only properties without a type extension id lead to
            // their type here.
            var types = dataStateTracker.GetAffectedNotRemovedObjects<TypeMetadata>()
                .Concat(dataStateTracker.GetAffectedNotRemovedObjects<TypePropertyCollection>().Select(x => x.Type))
                .Concat(changedProperties.Where(x => x.Id.TypeExtensionId == null).Select(x => DataContext.Types.Dictionary.GetOrDefault(x.Id.TypeId)))
                .Where(x => x != null && DataContext.Types.Dictionary.GetOrDefault(x.Id) == x).Distinct();
            foreach (var x in types)
                For(x.Source).Types.Add(Tuple.Create(DCToDtoMapper.Map<TypeMetadata, TypeDto>(x), IsNew(x)));

            var typeExtensions = dataStateTracker.GetAffectedNotRemovedObjects<TypeExtensionMetadata>()
                .Concat(dataStateTracker.GetAffectedNotRemovedObjects<TypeExtensionPropertyCollection>().Select(x => x.TypeExtension))
                .Concat(changedProperties.Where(x => x.Id.TypeExtensionId != null).Select(x => DataContext.TypeExtensions.Dictionary.GetOrDefault(x.Id.TypeExtensionId.Value)))
                .Where(x => x != null && DataContext.TypeExtensions.Dictionary.GetOrDefault(x.Id) == x).Distinct();
            foreach (var x in typeExtensions)
                For(x.Source).TypeExtensions.Add(Tuple.Create(DCToDtoMapper.Map<TypeExtensionMetadata, TypeExtensionDto>(x), IsNew(x)));

            // An entity is reached only through its own change or a change to its property
            // collection; single property values have no route. It is then kept only if it is
            // still the instance registered under its id.
            var entities = dataStateTracker.GetAffectedNotRemovedObjects<Entity>()
                .Concat(dataStateTracker.GetAffectedNotRemovedObjects<EntityPropertyCollection>().Select(x => x.Entity))
                .Where(x => DataContext.Entities.Dictionary.GetOrDefault(x.Id) == x).Distinct();
            foreach (var x in entities)
                For(x.Source).Entities.Add(Tuple.Create(DCToDtoMapper.Map<Entity, EntityDto>(x), IsNew(x)));

            var entityExtensions = dataStateTracker.GetAffectedNotRemovedObjects<EntityExtension>()
                .Concat(dataStateTracker.GetAffectedNotRemovedObjects<EntityExtensionPropertyCollection>().Select(x => x.EntityExtension))
                .Where(x => DataContext.EntityExtensions.Dictionary.GetOrDefault(x.Id) == x).Distinct();
            foreach (var x in entityExtensions)
                For(x.Source).EntityExtensions.Add(Tuple.Create(DCToDtoMapper.Map<EntityExtension, EntityExtensionDto>(x), IsNew(x)));

            // Each source is checked right before its own write. An unknown or read-only source
            // therefore throws only after the sources ahead of it in the dictionary have already
            // been written and completed, and those writes stay.
            foreach (var sourceChanges in changes)
            {
                var client = DataContext.Clients.Dictionary.GetOrDefault(sourceChanges.Key);
                if (client == null)
                    throw new InvalidOperationException("Source not found: " + sourceChanges.Key);
                if (client.IsReadOnly)
                    throw new InvalidOperationException("Source is read-only: " + sourceChanges.Key);

                // Each source gets its own Run, so it has its own blocking wait and its own unit
                // of work.
                Run(() => WriteLibrary(client.Library, sourceChanges.Value));
            }
        }

        /// <summary>
        /// Deletes go first, dependent objects before the objects they refer to; then creates and
        /// updates, referred objects first.
        /// </summary>
        private static async Task WriteLibrary(IXLibrary library, SourceChanges changes)
        {
            // If any delete or write throws, Complete is not reached and the unit of work is only
            // disposed.
            using (var unitOfWork = await library.BeginUnitOfWork())
            {
                await unitOfWork.EntityExtensions.DeleteMany(changes.RemovedEntityExtensions);
                await unitOfWork.Entities.DeleteMany(changes.RemovedEntities);
                await unitOfWork.TypeExtensions.DeleteMany(changes.RemovedTypeExtensions);
                await unitOfWork.Types.DeleteMany(changes.RemovedTypes);
                await unitOfWork.EnumTypeExtensions.DeleteMany(changes.RemovedEnumTypeExtensions);
                await unitOfWork.EnumTypes.DeleteMany(changes.RemovedEnumTypes);

                await Write(unitOfWork.EnumTypes, changes.EnumTypes);
                await Write(unitOfWork.EnumTypeExtensions, changes.EnumTypeExtensions);
                await Write(unitOfWork.Types, changes.Types);
                await Write(unitOfWork.TypeExtensions, changes.TypeExtensions);
                await Write(unitOfWork.Entities, changes.Entities);
                await Write(unitOfWork.EntityExtensions, changes.EntityExtensions);

                await unitOfWork.Complete();
            }
        }

        /// <summary>
        /// Items are written one at a time in list order, which is the order the tracker queries
        /// produced them in.
        /// </summary>
        private static async Task Write<TKey, TDto>(IXLibRepository<TKey, TDto> repository, List<Tuple<TDto, bool>> items)
        {
            foreach (var item in items)
            {
                if (item.Item2)
                    await repository.Create(item.Item1);
                else
                    await repository.Update(item.Item1);
            }
        }

        #endregion

        /// <summary>
        /// The library work starts without the caller's execution context, so the data source's
        /// ambient transaction scope does not flow into it: each library commits its own unit of work.
        /// </summary>
        private static T Run<T>(Func<Task<T>> action)
        {
            // Task.Run unwraps the async lambda, so the wait covers the whole library operation,
            // and GetResult rethrows the original exception instead of an AggregateException.
            // Running on the pool keeps the inner awaits off any synchronization context the
            // caller has, so blocking here cannot deadlock on it. SuppressFlow must be undone on
            // the thread that called it, and that is why the using wraps only the Task.Run call.
            Task<T> task;
            using (ExecutionContext.SuppressFlow())
                task = Task.Run(action);
            return task.GetAwaiter().GetResult();
        }

        /// <summary>
        /// This is the form without a result used by WriteLibrary, and it works the same way as the
        /// generic Run.
        /// </summary>
        private static void Run(Func<Task> action)
        {
            Task task;
            using (ExecutionContext.SuppressFlow())
                task = Task.Run(action);
            task.GetAwaiter().GetResult();
        }
    }
}
