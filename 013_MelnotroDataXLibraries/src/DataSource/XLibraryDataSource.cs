/*
 * Keeps an in-memory model of enum types, types, properties, entities and their per-source
 * extensions, loaded from XLibrary clients, and applies edits to it inside transaction scopes. The
 * constructor builds a child container, and InitializeCore resolves the mappers, the validator
 * provider, the proxy factory and the synchronizer from it. Each mutating method opens a scope,
 * checks its inputs against DataContext, changes the model inside a data-change scope and then
 * completes the scope. ValidateDataContext runs validators only on the objects a scope touched,
 * and CollectDataChangeMessages turns tracked object states into per-object messages plus one
 * aggregated message. SetSources, ReloadSources and CommitChangesToSources move data between the
 * model and the sources through ExternalDataSynchronizer, and they flag their scope so
 * OnAfterCommit resets the state tracker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Transactions;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource.Mapping;
using Melnotro.Data.XLibraries.DataSource.Messages;
using Melnotro.Data.XLibraries.DataSource.Validation;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Data;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Mapping;
using Melnotro.Infrastructure.Messaging;
using Melnotro.Infrastructure.Transactions;
using Melnotro.Infrastructure.Validation;

namespace Melnotro.Data.XLibraries.DataSource
{
	/// <summary>
	///     Represents data source based on XLibrary data files.
	/// </summary>
	public class XLibraryDataSource
		: TransactionalDataSourceBase,
		  IXLibraryDataSource,
	     IEntityProvider
	{
		#region Ctors

		/// <summary>
		///     Initializes a new instance of the <see cref="XLibraryDataSource" /> class.
		/// </summary>
		public XLibraryDataSource(IDIContainer container)
			: base((container.TryResolve<IMessenger>()), true)
		{
			// Registrations go into a child container so they stay local to this data source.
			// Container is set, and this instance registered, before Initialize runs, because
			// InitializeCore resolves the mappers, the validators and the proxy factory from
			// Container.
			Container = container.CreateChildContainer();
			// This instance is registered with an externally controlled lifetime, so services
			// resolved from the child container that depend on the data source receive this same
			// object.
			Container.Configure(config => config.RegisterInstance(this, LifetimePolicy.ExternallyControlled));
			Initialize();
		}

		#endregion

		#region Lifetime

		/// <inheritdoc />
		protected override void InitializeCore()
		{
			base.InitializeCore();
			// The mapper provider is registered before it is resolved two lines later. As a
			// singleton it gives one shared provider, and the four mappers are fetched from it by
			// their mapping keys.
			Container.Configure(config => config.RegisterType<IMapperProvider, DSMapperProvider>(LifetimePolicy.Singleton));
			// This must run before ValidatorProvider is resolved, because the override registers
			// the IValidatorProvider implementation. The notification mode set inside it is
			// overwritten by the assignment at the end of this method.
			ConfigureValidators();
			var mapperProvider = Container.Resolve<IMapperProvider>();
			DtoToDCMapper = mapperProvider.GetMapper(DSMapperProvider.DtoToDCMapping);
			DCToDtoMapper = mapperProvider.GetMapper(DSMapperProvider.DCToDtoMapping);
			ApiToDCMapper = mapperProvider.GetMapper(DSMapperProvider.ApiToDCMapping);
			DCToDCMapper = mapperProvider.GetMapper(DSMapperProvider.DCToDCMapping);
			LibraryProxyFactory = Container.Resolve<IXLibraryProxyFactory>();
			ValidatorProvider = Container.Resolve<IValidatorProvider>();
			// TryResolve is used, so LinkedObjectsProvider may stay null when no provider is
			// registered. Code that reads it has to allow for null.
			LinkedObjectsProvider = Container.TryResolve<ILinkedObjectsProvider>();
			// The synchronizer is created last, after the mappers and the proxy factory exist,
			// because it receives this fully configured instance.
			DataSynchronizer = new ExternalDataSynchronizer(this);
			// This assignment runs after ConfigureValidators, so it replaces the Always mode that
			// the base ConfigureValidators sets.
			ValidationNotificationMode = DataSourceValidationNotificationMode.DataContextPostCommit;
		}

		/// <summary>
		///     Gets IoC container associated with this data source.
		/// </summary>
		internal IDIContainer Container { get; }

		/// <summary>
		/// Resolved once in InitializeCore. SetSources hands it to every XLibClient it creates.
		/// </summary>
		private IXLibraryProxyFactory LibraryProxyFactory { get; set; }

		private IValidatorProvider ValidatorProvider { get; set; }

		/// <summary>
		/// Null when the container has no ILinkedObjectsProvider registration, because it is
		/// obtained through TryResolve.
		/// </summary>
		internal ILinkedObjectsProvider LinkedObjectsProvider { get; private set; }

		/// <summary>
		/// The four mappers are fetched by key from the singleton DSMapperProvider. ApiToDCMapper
		/// copies incoming definitions onto model objects in the Add and Update methods below.
		/// </summary>
		internal IMapper DtoToDCMapper { get; private set; }

		internal IMapper DCToDtoMapper { get; private set; }

		internal IMapper ApiToDCMapper { get; private set; }

		internal IMapper DCToDCMapper { get; private set; }

		/// <summary>
		/// Loads the model from the active clients (UpdateAllFromSource) and writes tracked changes
		/// back to them (UpdateSources).
		/// </summary>
		internal ExternalDataSynchronizer DataSynchronizer { get; private set; }

		internal DataContext DataContext
		{
			// The cast holds because CreateDataContext always returns a DataContext for this
			// class.
			get { return (DataContext)base.DataContext; }
		}

		internal ObjectGraphTracker DataContextTracker
		{
			get { return base.DataContextTracker; }
		}

		/// <inheritdoc />
		protected override object CreateDataContext()
		{
			// The context keeps a reference to this data source.
			return new DataContext(this);
		}

		/// <inheritdoc />
		protected override ObjectGraphTracker CreateDataContextTracker()
		{
			// The root DataContext and these selectors are the navigation paths handed to
			// ObjectGraphTracker.Create: clients and categories at the top level, and below enum
			// types, types, type extensions, entities and entity extensions their values,
			// properties, extensions, inherited types, linked objects and default aggregated
			// properties. A new child collection added to the model would need its own selector
			// here for the tracker to be given it.
			return ObjectGraphTracker.Create(DataContext,
			                                 dc => dc.Clients,
			                                 dc => dc.Categories.Select(c => c),
			                                 dc => dc.EnumTypes.Select(t => t.EnumTypeExtensions),
			                                 dc => dc.EnumTypes.Select(t => t.Values),
			                                 dc => dc.EnumTypes.Select(t => t.LinkedObjects),
			                                 dc => dc.EnumTypeExtensions.Select(t => t.Values),

			                                 dc => dc.Types.Select(t => t.TypeExtensions),
			                                 dc => dc.Types.Select(t => t.InheritedTypes),
			                                 dc => dc.Types.Select(t => t.Entities),
			                                 dc => dc.Types.Select(t => t.Properties),
			                                 dc => dc.Types.Select(t => t.Properties.Select(p => p.LinkedObjects)),
			                                 dc => dc.Types.Select(t => t.AggregatedProperties.DefaultProperties),
			                                 dc => dc.Types.Select(t => t.LinkedObjects),
			                                 dc => dc.TypeExtensions.Select(te => te.EntityExtensions),
			                                 dc => dc.TypeExtensions.Select(te => te.Properties),

			                                 dc => dc.Entities.Select(e => e.EntityExtensions),
			                                 dc => dc.Entities.Select(e => e.Properties),
			                                 dc => dc.Entities.Select(e => e.AggregatedProperties.DefaultProperties),
			                                 dc => dc.EntityExtensions.Select(e => e.Properties));
		}

		/// <summary>
		///     Configures validators.
		/// </summary>
		protected virtual void ConfigureValidators()
		{
			// Subclasses that override this method choose their own validator provider and mode.
			// The base version registers DSValidatorProvider as a singleton in the child
			// container.
			ValidationNotificationMode = DataSourceValidationNotificationMode.Always;
			Container.Configure(config => config.RegisterType<IValidatorProvider, DSValidatorProvider>(LifetimePolicy.Singleton));
		}

		#endregion

		#region Transactions

		/// <inheritdoc />
		protected override void OnAfterCommit(IDataTransactionScope scope)
		{
			base.OnAfterCommit(scope);
			object resetDataStateTrackerObj;
			// The tracker is reset only when the outer scope commits and its Items hold the key
			// "ResetStateAfterCommit" with a boxed true. A nested scope, a missing key or a
			// non-bool value leaves the tracker unchanged. SetSources, ReloadSources and
			// CommitChangesToSources set the flag, because after a load or a write-back the model
			// matches the sources again.
			var resetDataStateTracker = scope.IsOuter && scope.Items.TryGetValue("ResetStateAfterCommit", out resetDataStateTrackerObj) &&
			                            resetDataStateTrackerObj is bool && (bool)resetDataStateTrackerObj;
			if (resetDataStateTracker)
				DataStateTracker.Reset();
		}

		/// <inheritdoc />
		protected override void ValidateDataContext(IDataTransactionScope scope)
		{
			// Only objects the current scope affected and did not remove are validated. A changed
			// child collection counts as a change to its owner: an edited TypePropertyCollection
			// adds its Type to the list. Distinct keeps an owner from being validated twice when
			// both it and its collection changed.
			var scopeDataContextTracker = GetScopeDataStateTracker(scope);
			var enumTypes = scopeDataContextTracker.GetAffectedNotRemovedObjects<EnumTypeMetadata>()
			                                       .Concat(scopeDataContextTracker.GetAffectedNotRemovedObjects<EnumTypeValueCollection>().Select(x => x.EnumType))
			                                       .Distinct()
			                                       .ToList();
			var enumTypeExtensions = scopeDataContextTracker.GetAffectedNotRemovedObjects<EnumTypeExtensionMetadata>()
			                                                .Concat(scopeDataContextTracker.GetAffectedNotRemovedObjects<EnumTypeExtensionValueCollection>()
			                                                                               .Select(x => x.EnumTypeExtension))
			                                                .Distinct()
			                                                .ToList();
			var types = scopeDataContextTracker.GetAffectedNotRemovedObjects<TypeMetadata>()
			                                   .Concat(scopeDataContextTracker.GetAffectedNotRemovedObjects<TypePropertyCollection>().Select(x => x.Type))
			                                   .Distinct()
			                                   .ToList();
			var typeExtensions = scopeDataContextTracker.GetAffectedNotRemovedObjects<TypeExtensionMetadata>()
			                                            .Concat(scopeDataContextTracker.GetAffectedNotRemovedObjects<TypeExtensionPropertyCollection>().Select(x => x.TypeExtension))
			                                            .Distinct()
			                                            .ToList();
			var entities = scopeDataContextTracker.GetAffectedNotRemovedObjects<Entity>()
			                                      .Concat(scopeDataContextTracker.GetAffectedNotRemovedObjects<EntityPropertyCollection>().Select(x => x.Entity))
			                                      .Distinct()
			                                      .ToList();
			var entityExtensions = scopeDataContextTracker.GetAffectedNotRemovedObjects<EntityExtension>()
			                                              .Concat(scopeDataContextTracker.GetAffectedNotRemovedObjects<EntityExtensionPropertyCollection>().Select(x => x.EntityExtension))
			                                              .Distinct()
			                                              .ToList();

			// The loops run in a fixed order: enum types, enum type extensions, types, type
			// extensions, entities, entity extensions. Each target's earlier results are cleared
			// first, so an object that has become valid loses its old errors, and a null validator
			// result, which means no validator for the object, merges nothing.
			foreach (var enumType in enumTypes)
			{
				ValidationResult.ClearForTarget(enumType);
				var validationResult = ValidatorProvider.GetValidatorFor<EnumTypeMetadata, DataContext>(enumType, DataContext)?.Validate();
				if (validationResult != null)
					ValidationResult.Merge(validationResult);
			}
			foreach (var enumTypeExtension in enumTypeExtensions)
			{
				ValidationResult.ClearForTarget(enumTypeExtension);
				var validationResult = ValidatorProvider.GetValidatorFor<EnumTypeExtensionMetadata, DataContext>(enumTypeExtension, DataContext)?.Validate();
				if (validationResult != null)
					ValidationResult.Merge(validationResult);
			}

			foreach (var type in types)
			{
				ValidationResult.ClearForTarget(type);
				var validationResult = ValidatorProvider.GetValidatorFor<TypeMetadata, DataContext>(type, DataContext)?.Validate();
				if (validationResult != null)
					ValidationResult.Merge(validationResult);
			}
			foreach (var typeExtension in typeExtensions)
			{
				ValidationResult.ClearForTarget(typeExtension);
				var validationResult = ValidatorProvider.GetValidatorFor<TypeExtensionMetadata, DataContext>(typeExtension, DataContext)?.Validate();
				if (validationResult != null)
					ValidationResult.Merge(validationResult);
			}

			foreach (var entity in entities)
			{
				ValidationResult.ClearForTarget(entity);
				var validationResult = ValidatorProvider.GetValidatorFor<Entity, DataContext>(entity, DataContext)?.Validate();
				if (validationResult != null)
					ValidationResult.Merge(validationResult);
			}
			foreach (var entityExtension in entityExtensions)
			{
				ValidationResult.ClearForTarget(entityExtension);
				var validationResult = ValidatorProvider.GetValidatorFor<EntityExtension, DataContext>(entityExtension, DataContext)?.Validate();
				if (validationResult != null)
					ValidationResult.Merge(validationResult);
			}
		}

		/// <inheritdoc />
		protected override void CollectDataChangeMessages(ObjectStateTracker dataStateTracker, List<IMessage> dataChangeMessages)
		{
			// Every message created below goes both into dataChangeMessages and into this
			// aggregated message, which is appended last so listeners can react to one batch
			// instead of each change.
			var aggregatedMessage = new XLibDataSourceAggregatedMessage(this);

			// The shared set makes an enum value id produce at most one message, even if it
			// appears in the aggregated values of more than one enum type.
			var processedEnumValueIds = new HashSet<EnumValueId>();
			foreach (var rootEnumType in DataContext.EnumTypes)
				CollectAndAggregateEnumTypeRelatedMessages(dataChangeMessages, dataStateTracker, rootEnumType, aggregatedMessage, processedEnumValueIds);

			var processedPropertyIds = new HashSet<PropertyId>();
			// The walk starts only at root types, those with no BaseType.
			// CollectAndAggregateTypeRelatedMessages then recurses through InheritedTypes, so each
			// type reached from a root is visited, and processedPropertyIds carries over between
			// branches.
			foreach (var rootType in DataContext.Types.Where(t => t.BaseType == null))
				CollectAndAggregateTypeRelatedMessages(dataChangeMessages, dataStateTracker, rootType, aggregatedMessage, processedPropertyIds);

			var removedEntities = new HashSet<Entity>();
			// For removed entities the type id recorded before any change is used, when the
			// tracker holds one as a Guid. For example, an entity moved from type A to type B and
			// then removed reports A; without a recorded original, the current TypeId is used.
			foreach (var removedEntityState in
			         dataStateTracker.GetStates<Entity>().Where(s => s.IsRemoved))
			{
				var removedEntity = (Entity)removedEntityState.Target;
				var originalTypeIdObj = removedEntityState.GetOriginalProperty(nameof(Entity.TypeId));
				var originalTypeId = originalTypeIdObj is Guid ? (Guid)originalTypeIdObj : removedEntity.TypeId;
				CollectAndAggregateMessage(dataChangeMessages,
				                           new EntityRemovedMessage(this, removedEntity.Id, originalTypeId),
				                           aggregatedMessage);
				removedEntities.Add(removedEntity);
			}

			var changedEntities = new HashSet<Entity>();
			// Only entities that existed before, were modified and were not removed get a changed
			// message; added entities are reported separately below.
			foreach (var changedEntityState in
			         dataStateTracker.GetStates<Entity>().Where(s => s.IsModified && !s.IsAdded && !s.IsRemoved))
			{
				var changedEntity = (Entity)changedEntityState.Target;
				CollectAndAggregateMessage(dataChangeMessages,
				                           new EntityChangedMessage(this, changedEntity.Id, changedEntity.TypeId),
				                           aggregatedMessage);

				// An original TypeId is recorded only when TypeId itself changed. In that case a
				// second message carries both the new and the old type id.
				var originalTypeId = changedEntityState.GetOriginalProperty(nameof(Entity.TypeId));
				if (originalTypeId is Guid)
				{
					CollectAndAggregateMessage(dataChangeMessages,
					                           new EntityTypeChangedMessage(this, changedEntity.Id, changedEntity.TypeId, (Guid)originalTypeId),
					                           aggregatedMessage);
				}

				changedEntities.Add(changedEntity);
			}

			// Added entities are collected before the property-collection loop, so a new entity
			// whose property collection also changed yields only its added message and no separate
			// properties-changed message.
			var addedEntities = new HashSet<Entity>(dataStateTracker.GetObjectsInState<Entity>(s => s.IsAdded));

			foreach (var changedPropertyCollection in
			         dataStateTracker.GetObjectsInState<AggregatedEntityPropertyCollection>(s => s.IsModified))
			{
				// Property-collection changes on removed or newly added entities are skipped,
				// because their removed or added message already covers them.
				if (!removedEntities.Contains(changedPropertyCollection.Entity) && !addedEntities.Contains(changedPropertyCollection.Entity))
				{
					CollectAndAggregateMessage(dataChangeMessages,
					                           new EntityPropertiesChangedMessage(this,
					                                                              changedPropertyCollection.Entity.Id,
					                                                              changedPropertyCollection.Entity.TypeId),
					                           aggregatedMessage);
				}
			}

			foreach (var addedEntity in addedEntities)
			{
				CollectAndAggregateMessage(dataChangeMessages,
				                           new EntityAddedMessage(this, addedEntity.Id, addedEntity.TypeId),
				                           aggregatedMessage);
			}

			// The aggregated message is added last, after all the individual messages.
			dataChangeMessages.Add(aggregatedMessage);
		}

		private void CollectAndAggregateEnumTypeRelatedMessages(List<IMessage> dataChangeMessages, ObjectStateTracker stateTracker, EnumTypeMetadata enumType, XLibDataSourceAggregatedMessage aggregatedMessage, HashSet<EnumValueId> processedEnumValueIds)
		{
			// A removed enum type yields only a removed message, and an added one only an added
			// message; the checks on its own state, its value collection and its values run only
			// for a type that is untracked or existed before.
			var enumTypeState = stateTracker.GetState(enumType);
			if (enumTypeState != null && enumTypeState.IsRemoved)
				CollectAndAggregateMessage(dataChangeMessages, new EnumTypeRemovedMessage(this, enumType.Id), aggregatedMessage);
			else if (enumTypeState == null || !enumTypeState.IsAdded)
			{
				if (enumTypeState != null && enumTypeState.IsModified)
					CollectAndAggregateMessage(dataChangeMessages, new EnumTypeChangedMessage(this, enumType.Id), aggregatedMessage);

				// An untracked value collection means no value-level messages are produced for
				// this enum type.
				var enumValuesState = stateTracker.GetState(enumType.AggregatedValues);
				if (enumValuesState != null)
				{
					if (enumValuesState.IsModified)
						CollectAndAggregateMessage(dataChangeMessages, new EnumTypeValueCollectionChangedMessage(this, enumType.Id), aggregatedMessage);

					foreach (var enumValue in enumType.AggregatedValues)
					{
						// A value already handled while visiting another enum type is skipped, and
						// untracked values produce nothing. For each remaining value exactly one
						// of removed, changed or added is reported, and a value that is neither
						// changed nor new produces no message but is still recorded as processed.
						if (processedEnumValueIds.Contains(enumValue.Id))
							continue;

						var enumValueState = stateTracker.GetState(enumValue);
						if (enumValueState == null)
							continue;

						if (enumValueState.IsRemoved)
							CollectAndAggregateMessage(dataChangeMessages, new EnumValueRemovedMessage(this, enumValue.Id), aggregatedMessage);
						else if (!enumValueState.IsAdded)
						{
							if (enumValueState.IsModified)
								CollectAndAggregateMessage(dataChangeMessages, new EnumValueChangedMessage(this, enumValue.Id), aggregatedMessage);
						}
						else
							CollectAndAggregateMessage(dataChangeMessages, new EnumValueAddedMessage(this, enumValue.Id), aggregatedMessage);

						// Recorded even when no message was produced, so later enum types do not
						// examine the value again.
						processedEnumValueIds.Add(enumValue.Id);
					}
				}
			}
			else
				CollectAndAggregateMessage(dataChangeMessages, new EnumTypeAddedMessage(this, enumType.Id), aggregatedMessage);
		}

		private void CollectAndAggregateTypeRelatedMessages(List<IMessage> dataChangeMessages, ObjectStateTracker stateTracker, TypeMetadata type, XLibDataSourceAggregatedMessage aggregatedMessage, HashSet<PropertyId> processedPropertyIds)
		{
			// Same removed / existing / added split as for enum types. Messages also carry
			// BaseTypeId so receivers can place the type in its hierarchy.
			var typeState = stateTracker.GetState(type);
			if (typeState != null && typeState.IsRemoved)
				CollectAndAggregateMessage(dataChangeMessages, new TypeRemovedMessage(this, type.Id, type.BaseTypeId), aggregatedMessage);
			else if (typeState == null || !typeState.IsAdded)
			{
				if (typeState != null && typeState.IsModified)
					CollectAndAggregateMessage(dataChangeMessages, new TypeChangedMessage(this, type.Id, type.BaseTypeId), aggregatedMessage);

				// Derived types aggregate properties that are also reachable through their base
				// types. processedPropertyIds makes a property shared this way produce one
				// message: a base B with property P and a derived D that also lists P report P
				// while B is visited, and D skips it.
				var typePropertiesState = stateTracker.GetState(type.AggregatedProperties);
				if (typePropertiesState != null)
				{
					if (typePropertiesState.IsModified)
						CollectAndAggregateMessage(dataChangeMessages, new TypePropertyCollectionChangedMessage(this, type.Id, type.BaseTypeId), aggregatedMessage);

					foreach (var property in type.AggregatedProperties)
					{
						if (processedPropertyIds.Contains(property.Id))
							continue;

						var propertyState = stateTracker.GetState(property);
						if (propertyState == null)
							continue;

						if (propertyState.IsRemoved)
							CollectAndAggregateMessage(dataChangeMessages, new PropertyMetadataRemovedMessage(this, property.Id), aggregatedMessage);
						else if (!propertyState.IsAdded)
						{
							if (propertyState.IsModified)
								CollectAndAggregateMessage(dataChangeMessages, new PropertyMetadataChangedMessage(this, property.Id), aggregatedMessage);
						}
						else
							CollectAndAggregateMessage(dataChangeMessages, new PropertyMetadataAddedMessage(this, property.Id), aggregatedMessage);

						processedPropertyIds.Add(property.Id);
					}
				}
			}
			else
				CollectAndAggregateMessage(dataChangeMessages, new TypeAddedMessage(this, type.Id, type.BaseTypeId), aggregatedMessage);

			// Inherited-type changes and the recursion run whatever the type's own state is, so
			// the subtypes of an added or removed type are still visited.
			var inheritedTypesState = stateTracker.GetState(type.InheritedTypes);
			if (inheritedTypesState != null && inheritedTypesState.IsModified)
				CollectAndAggregateMessage(dataChangeMessages, new InheritedTypeCollectionChangedMessage(this, type.Id, type.BaseTypeId), aggregatedMessage);
			foreach (var inheritedType in type.InheritedTypes)
				CollectAndAggregateTypeRelatedMessages(dataChangeMessages, stateTracker, inheritedType, aggregatedMessage, processedPropertyIds);
		}

		/// <summary>
		/// One overload per message base type, each passing the message to AddMessage with that
		/// static type, so overload resolution on AddMessage sees the specific base type.
		/// </summary>
		private void CollectAndAggregateMessage(List<IMessage> dataChangeMessages, EntityMessageBase message, XLibDataSourceAggregatedMessage aggregatedMessage)
		{
			dataChangeMessages.Add(message);
			aggregatedMessage.AddMessage(message);
		}

		private void CollectAndAggregateMessage(List<IMessage> dataChangeMessages, EnumTypeMessageBase message, XLibDataSourceAggregatedMessage aggregatedMessage)
		{
			dataChangeMessages.Add(message);
			aggregatedMessage.AddMessage(message);
		}

		private void CollectAndAggregateMessage(List<IMessage> dataChangeMessages, EnumValueMessageBase message, XLibDataSourceAggregatedMessage aggregatedMessage)
		{
			dataChangeMessages.Add(message);
			aggregatedMessage.AddMessage(message);
		}

		private void CollectAndAggregateMessage(List<IMessage> dataChangeMessages, TypeMessageBase message, XLibDataSourceAggregatedMessage aggregatedMessage)
		{
			dataChangeMessages.Add(message);
			aggregatedMessage.AddMessage(message);
		}

		private void CollectAndAggregateMessage(List<IMessage> dataChangeMessages, PropertyMetadataMessageBase message, XLibDataSourceAggregatedMessage aggregatedMessage)
		{
			dataChangeMessages.Add(message);
			aggregatedMessage.AddMessage(message);
		}

		#endregion

		#region IXLibraryDataSource members

		/// <inheritdoc />
		public IEnumerable<ISourceDefinition> Sources
		{
			// Returns the live client collection, not a copy, unlike the Get methods below.
			// SetSources clears that collection, so a caller that keeps this enumeration sees it
			// change.
			get { return DataContext.Clients; }
		}

		/// <inheritdoc />
		public void SetSources(IEnumerable<ISourceDefinition> sources)
		{
			// Loading new sources discards the whole model, so it is refused while uncommitted
			// edits exist. The null check on sources runs only after this check.
			if (HasChanges)
				throw new ArgumentException("Set sources is not allowed due to uncommited data changes");

			sources = sources ?? throw new ArgumentNullException(nameof(sources));
			using (var transactionScope = BeginScope())
			{
				// Existing clients are deactivated and dropped before the new ones are built. If a
				// later check throws, Complete is never reached for this scope.
				foreach (var client in DataContext.Clients)
					client.Deactivate();

				DataContext.Clients.Clear();
				foreach (var source in sources)
				{
					// Each source needs a non-blank name and a library reference with a Uri. Names
					// are compared against clients already added in this loop, so the input list
					// A, B, A throws "Source already exists: A" on the third entry.
					if (string.IsNullOrWhiteSpace(source.Name))
						throw new ArgumentException("Source name can not be empty", nameof(sources));
					if (source.LibraryReference == null || source.LibraryReference.Uri == null)
						throw new ArgumentException("Source uri can not be empty", nameof(sources));
					if (DataContext.Clients.ContainsKey(source.Name))
						throw new ArgumentException("Source already exists: " + source.Name, nameof(sources));

					var client = new XLibClient(source, LibraryProxyFactory);
					client.Activate();
					DataContext.Clients.Add(client);
				}

				// Every model collection is emptied so UpdateAllFromSource rebuilds the model only
				// from the new clients.
				DataContext.EnumTypes.Clear();
				DataContext.EnumTypeExtensions.Clear();
				DataContext.Types.Clear();
				DataContext.TypeExtensions.Clear();
				DataContext.Entities.Clear();
				DataContext.EntityExtensions.Clear();

				DataSynchronizer.UpdateAllFromSource();
				// The flag makes OnAfterCommit reset the state tracker once the outer scope
				// commits, so the freshly loaded data does not count as pending changes.
				transactionScope.Items["ResetStateAfterCommit"] = true;
				transactionScope.Complete();
			}
		}

		/// <inheritdoc />
		public void RefreshSources()
		{
			// Pending edits are discarded first, otherwise SetSources would throw on HasChanges.
			// ToList copies the source definitions because SetSources clears the collection that
			// Sources returns.
			ResetChanges();
			SetSources(Sources.ToList());
		}

		/// <inheritdoc />
		public void ReloadSources(params string[] sources)
		{
			// Reloading replaces objects in the model, so it is refused while uncommitted edits
			// exist.
			if (HasChanges)
				throw new ArgumentException("Update from sources is not allowed due to uncommited data changes");

			// A null or empty list leaves sourcesSet null, and the RemoveAll predicates below then
			// match every item, so all sources are reloaded.
			var sourcesSet = sources != null && sources.Any() ? new HashSet<string>(sources) : null;
			using (var transactionScope = BeginScope())
			{
				// Items from the named sources (or all, when none are named) are dropped before the
				// synchronizer reloads them, so reloaded objects are added fresh instead of being
				// merged with stale copies.
				DataContext.EnumTypes.RemoveAll(x => sourcesSet == null || sourcesSet.Contains(x.Source));
				DataContext.EnumTypeExtensions.RemoveAll(x => sourcesSet == null || sourcesSet.Contains(x.Source));
				DataContext.Types.RemoveAll(x => sourcesSet == null || sourcesSet.Contains(x.Source));
				DataContext.TypeExtensions.RemoveAll(x => sourcesSet == null || sourcesSet.Contains(x.Source));
				DataContext.Entities.RemoveAll(x => sourcesSet == null || sourcesSet.Contains(x.Source));
				DataContext.EntityExtensions.RemoveAll(x => sourcesSet == null || sourcesSet.Contains(x.Source));

				// The same name set, or null for all, tells the synchronizer which sources to load
				// from.
				DataSynchronizer.UpdateAllFromSource(sourcesSet);
				// Marks this scope so OnAfterCommit resets the state tracker after the outer
				// commit.
				transactionScope.Items["ResetStateAfterCommit"] = true;
				transactionScope.Complete();
			}
		}

		/// <inheritdoc />
		public ICategory GetCategory(Guid categoryId)
		{
			// Returns null for an unknown id instead of throwing.
			return DataContext.Categories.Dictionary.GetOrDefault(categoryId);
		}

		/// <inheritdoc />
		public IEnumerable<ICategory> GetCategories()
		{
			return DataContext.Categories.ToList(); // So the enumeration will be passed to other thread for iteration
		}

		/// <inheritdoc />
		public ICategory AddCategory(ICategoryDefinition categoryDefinition, string source)
		{
			// Categories can only be read here; adding, updating and removing them throws
			// NotSupportedException.
			throw new NotSupportedException();
		}

		/// <inheritdoc />
		public void UpdateCategory(ICategoryDefinition categoryDefinition)
		{
			throw new NotSupportedException();
		}

		/// <inheritdoc />
		public void RemoveCategory(Guid categoryId)
		{
			throw new NotSupportedException();
		}

		/// <inheritdoc />
		public IEnumTypeMetadata GetEnumTypeMetadata(Guid enumTypeId)
		{
			return DataContext.EnumTypes.Dictionary.GetOrDefault(enumTypeId);
		}

		/// <inheritdoc />
		public IEnumerable<IEnumTypeMetadata> GetEnumTypes()
		{
			return DataContext.EnumTypes.ToList(); // So the enumeration will be passed to other thread for iteration
		}

		/// <inheritdoc />
		public IEnumTypeMetadata AddEnumType(IEnumTypeDefinition enumTypeDefinition, string source)
		{
			// The source must name an active client. The duplicate-id check then runs inside the
			// scope, against the current model.
			enumTypeDefinition = enumTypeDefinition ?? throw new ArgumentNullException(nameof(enumTypeDefinition));
			if (!DataContext.Clients.ContainsKey(source))
				throw new ArgumentException("Source not found: " + source, nameof(source));

			IEnumTypeMetadata result = null;
			using (var transactionScope = BeginScope())
			{
				if (DataContext.EnumTypes.Dictionary.GetOrDefault(enumTypeDefinition.Id) != null)
					throw new ArgumentException($"EnumType already exists: {enumTypeDefinition.Id}", nameof(enumTypeDefinition));

				using (DataContext.NewDataChangeScope())
				{
					var enumType = new EnumTypeMetadata(enumTypeDefinition.Id, source);
					ApiToDCMapper.Map(enumTypeDefinition, enumType);
					// The enum type is added to the context before its values. Each value gets an
					// id of (enum type id, no extension, value name) and takes the enum type's
					// source, not the definition's.
					DataContext.EnumTypes.Add(enumType);
					foreach (var enumValueDef in enumTypeDefinition.Values)
					{
						var enumValue = new EnumValueMetadata(new EnumValueId(enumType.Id, null, enumValueDef.Name), enumType.Source);
						ApiToDCMapper.Map(enumValueDef, enumValue);
						enumType.Values.Add(enumValue);
					}
					result = enumType;
				}
				transactionScope.Complete();
			}
			return result;
		}

		/// <inheritdoc />
		public void UpdateEnumType(IEnumTypeDefinition enumTypeDefinition)
		{
			enumTypeDefinition = enumTypeDefinition ?? throw new ArgumentNullException(nameof(enumTypeDefinition));
			using (var transactionScope = BeginScope())
			{
				// Unknown ids throw, so this method never creates an enum type.
				var exisitedEnumType = DataContext.EnumTypes.Dictionary.GetOrDefault(enumTypeDefinition.Id);
				if (exisitedEnumType == null)
					throw new ArgumentException($"EnumType not found: {enumTypeDefinition.Id}", nameof(enumTypeDefinition));

				using (DataContext.NewDataChangeScope())
				{
					ApiToDCMapper.Map(enumTypeDefinition, exisitedEnumType);
					// Values whose name is missing from the definition are removed first; ToList
					// materializes the list so removing does not change the collection while it is
					// enumerated. For example, an existing Red, Green with a definition Green,
					// Blue removes Red, updates Green and adds Blue.
					foreach (var enumValue in exisitedEnumType.Values.Where(v => !enumTypeDefinition.Values.ContainsKey(v.Id.Name)).ToList())
						exisitedEnumType.Values.Remove(enumValue);

					foreach (var enumValueDef in enumTypeDefinition.Values)
					{
						var enumValueId = new EnumValueId(exisitedEnumType.Id, null, enumValueDef.Name);
						// Existing values are matched by name. Matched values are mapped in place;
						// unmatched names become new values with the enum type's source.
						var enumValue = exisitedEnumType.Values.Dictionary.GetOrDefault(enumValueDef.Name);
						if (enumValue == null)
						{
							var newEnumValue = new EnumValueMetadata(enumValueId, exisitedEnumType.Source);
							ApiToDCMapper.Map(enumValueDef, newEnumValue);
							exisitedEnumType.Values.Add(newEnumValue);
						}
						else
							ApiToDCMapper.Map(enumValueDef, enumValue);
					}
				}
				transactionScope.Complete();
			}
		}

		/// <inheritdoc />
		public void RemoveEnumType(Guid enumTypeId)
		{
			// Only the enum type is removed from the context, inside a data-change scope. Unknown
			// ids throw.
			using (var transactionScope = BeginScope())
			{
				var exisitedEnumType = DataContext.EnumTypes.Dictionary.GetOrDefault(enumTypeId);
				if (exisitedEnumType == null)
					throw new ArgumentException($"EnumType not found: {enumTypeId}", nameof(enumTypeId));

				using (DataContext.NewDataChangeScope())
					DataContext.EnumTypes.Remove(exisitedEnumType);
				transactionScope.Complete();
			}
		}

		/// <inheritdoc />
		public IEnumerable<ITypeMetadata> GetInheritedTypes(Guid baseTypeId)
		{
			{
				// Guid.Empty asks for the top level: types whose BaseTypeId is empty. Any other id
				// returns the direct inherited types of that type, or an empty list when the id is
				// unknown.
				if (baseTypeId == Guid.Empty)
					return DataContext.Types.Where(x => x.BaseTypeId == baseTypeId).ToList(); // So the enumeration will be passed to other thread for iteration

				var baseType = DataContext.Types.Dictionary.GetOrDefault(baseTypeId);
				if (baseType != null)
					return baseType.InheritedTypes.ToList(); // So the enumeration will be passed to other thread for iteration
			}
			return new List<TypeMetadata>();
		}

		/// <inheritdoc />
		public IEnumerable<ITypeMetadata> GetDerivedTypes(Guid baseTypeId)
		{
			// Guid.Empty returns every type, unlike GetInheritedTypes, which returns only the
			// roots for that id. Other ids return the full derived set from GetDerivedTypes, and
			// an unknown id returns an empty list.
			if (baseTypeId == Guid.Empty)
				return DataContext.Types.ToList(); // So the enumeration will be passed to other thread for iteration

			var baseType = DataContext.Types.Dictionary.GetOrDefault(baseTypeId);
			if (baseType != null)
				return baseType.GetDerivedTypes().ToList();
			return new List<TypeMetadata>();
		}

		/// <inheritdoc />
		public ITypeMetadata GetTypeMetadata(Guid typeId)
		{
			return DataContext.Types.Dictionary.GetOrDefault(typeId);
		}

		/// <inheritdoc />
		public bool IsTypeOfType(Guid typeIdToCheck, Guid requiredTypeId)
		{
			var type = DataContext.Types.Dictionary.GetOrDefault(typeIdToCheck);
			// An unknown typeIdToCheck yields false instead of throwing.
			return type != null && type.IsOfType(requiredTypeId);
		}

		/// <inheritdoc />
		public ITypeMetadata AddType(ITypeDefinition typeDefinition, string source)
		{
			typeDefinition = typeDefinition ?? throw new ArgumentNullException(nameof(typeDefinition));
			// The source must name an active client. Inside the scope the id must be new, and a
			// non-empty base type id must already exist in the model.
			if (!DataContext.Clients.ContainsKey(source))
				throw new ArgumentException("Source not found: " + source, nameof(source));

			ITypeMetadata result = null;
			using (var transactionScope = BeginScope())
			{
				if (DataContext.Types.Dictionary.GetOrDefault(typeDefinition.Id) != null)
					throw new ArgumentException($"Type already exists: {typeDefinition.Id}", nameof(typeDefinition));
				if (!typeDefinition.BaseTypeId.Equals(Guid.Empty) && DataContext.Types.Dictionary.GetOrDefault(typeDefinition.BaseTypeId) == null)
					throw new ArgumentException($"Base type not found: {typeDefinition.BaseTypeId}", nameof(typeDefinition));

				using (DataContext.NewDataChangeScope())
				{
					var type = new TypeMetadata(typeDefinition.Id, source);
					ApiToDCMapper.Map(typeDefinition, type);
					DataContext.Types.Add(type);
					foreach (var propertyDef in typeDefinition.Properties)
					{
						// Each property gets the id (type id, no extension, property name) and
						// takes the type's source.
						var property = new PropertyMetadata(new PropertyId(type.Id, null, propertyDef.PropertyName), type.Source);
						ApiToDCMapper.Map(propertyDef, property);
						type.Properties.Add(property);
					}
					result = type;
				}
				transactionScope.Complete();
			}
			return result;
		}

		/// <inheritdoc />
		public void UpdateType(ITypeDefinition typeDefinition)
		{
			typeDefinition = typeDefinition ?? throw new ArgumentNullException(nameof(typeDefinition));
			using (var transactionScope = BeginScope())
			{
				var exisitedType = DataContext.Types.Dictionary.GetOrDefault(typeDefinition.Id);
				if (exisitedType == null)
					throw new ArgumentException($"Type not found: {typeDefinition.Id}", nameof(typeDefinition));
				// The base type check is repeated here because the mapping below can move the type
				// under a different base.
				if (!typeDefinition.BaseTypeId.Equals(Guid.Empty) && DataContext.Types.Dictionary.GetOrDefault(typeDefinition.BaseTypeId) == null)
					throw new ArgumentException($"Base type not found: {typeDefinition.BaseTypeId}", nameof(typeDefinition));

				using (DataContext.NewDataChangeScope())
				{
					ApiToDCMapper.Map(typeDefinition, exisitedType);
					// Same removal-then-upsert pattern as UpdateEnumType: properties absent from
					// the definition are removed, then each defined name is either mapped onto the
					// existing property or added as a new one.
					foreach (var property in exisitedType.Properties.Where(p => !typeDefinition.Properties.ContainsKey(p.Id.Name)).ToList())
						exisitedType.Properties.Remove(property);

					foreach (var propertyDef in typeDefinition.Properties)
					{
						var propId = new PropertyId(exisitedType.Id, null, propertyDef.PropertyName);
						var property = exisitedType.Properties.Dictionary.GetOrDefault(propertyDef.PropertyName);
						if (property == null)
						{
							var newProperty = new PropertyMetadata(propId, exisitedType.Source);
							ApiToDCMapper.Map(propertyDef, newProperty);
							exisitedType.Properties.Add(newProperty);
						}
						else
							ApiToDCMapper.Map(propertyDef, property);
					}
				}
				transactionScope.Complete();
			}
		}

		/// <inheritdoc />
		public void RemoveType(Guid typeId)
		{
			using (var transactionScope = BeginScope())
			{
				var exisitedType = DataContext.Types.Dictionary.GetOrDefault(typeId);
				if (exisitedType == null)
					throw new ArgumentException($"Type not found: {typeId}", nameof(typeId));

				using (DataContext.NewDataChangeScope())
					DataContext.Types.Remove(exisitedType);
				transactionScope.Complete();
			}
		}

		/// <inheritdoc />
		public IPropertyMetadata GetTypeProperty(PropertyId propertyId)
		{
			// With a type extension id the property is looked up by name inside that extension
			// only. Otherwise the full PropertyId is looked up in the type's aggregated
			// properties. Both paths return null when something is missing.
			if (propertyId.TypeExtensionId != null)
			{
				var typeExtension = DataContext.TypeExtensions.Dictionary.GetOrDefault(propertyId.TypeExtensionId.Value);
				return typeExtension?.Properties.Dictionary.GetOrDefault(propertyId.Name);
			}

			var type = DataContext.Types.Dictionary.GetOrDefault(propertyId.TypeId);
			return type?.AggregatedProperties.Dictionary.GetOrDefault(propertyId);
		}

		public IPropertyMetadata AddTypeProperty(Guid typeId, IPropertyDefinition propertyDefinition, string source)
		{
			propertyDefinition = propertyDefinition ?? throw new ArgumentNullException(nameof(propertyDefinition));
			if (!DataContext.Clients.ContainsKey(source))
				throw new ArgumentException("Source not found: " + source, nameof(source));

			IPropertyMetadata result = null;
			using (var transactionScope = BeginScope())
			{
				var exisitedType = DataContext.Types.Dictionary.GetOrDefault(typeId);
				if (exisitedType == null)
					throw new ArgumentException($"Type not found: {typeId}", nameof(typeId));

				using (DataContext.NewDataChangeScope())
				{
					// When the source is the type's own source, the property goes straight into
					// the type. Any other source gets a type extension for that source, created
					// with a new Guid if the type has none, and the property id then carries that
					// extension id.
					if (exisitedType.Source == source)
					{
						var propertyId = new PropertyId(typeId, null, propertyDefinition.PropertyName);
						var existedProperty = exisitedType.Properties.Dictionary.GetOrDefault(propertyDefinition.PropertyName);
						// isInheritedProperty is true only when the definition is itself a
						// PropertyMetadata whose TypeId names an ancestor of this type. In that
						// case an existing property with the same name is tolerated, and the
						// mapped property is returned without being added to the collection.
						var isInheritedProperty = IsInheritedProperty(propertyDefinition as PropertyMetadata, exisitedType);
						if (existedProperty != null && !IsInheritedProperty(propertyDefinition as PropertyMetadata, exisitedType))
							throw new ArgumentException("Property already exists: " + propertyDefinition.PropertyName, nameof(propertyDefinition));
						var property = new PropertyMetadata(propertyId, source);
						ApiToDCMapper.Map(propertyDefinition, property);
						if (!isInheritedProperty)
						{
							exisitedType.Properties.Add(property);
						}
						result = property;
					}
					else
					{
						// Only the first extension whose source matches is used.
						var typeExtension = exisitedType.TypeExtensions.Where(x => x.Source == source).FirstOrDefault();
						if (typeExtension == null)
						{
							typeExtension = new TypeExtensionMetadata(Guid.NewGuid(), source) { ExtendedTypeId = typeId };
							DataContext.TypeExtensions.Add(typeExtension);
						}
						var propertyId = new PropertyId(typeId, typeExtension.Id, propertyDefinition.PropertyName);
						var existedProperty = typeExtension.Properties.Dictionary.GetOrDefault(propertyDefinition.PropertyName);
						var isInheritedProperty = IsInheritedProperty(propertyDefinition as PropertyMetadata, exisitedType);
						if (existedProperty != null && !isInheritedProperty)
							throw new ArgumentException("Property already exists: " + propertyDefinition.PropertyName, nameof(propertyDefinition));
						var property = new PropertyMetadata(propertyId, source);
						ApiToDCMapper.Map(propertyDefinition, property);
						if (!isInheritedProperty)
						{
							typeExtension.Properties.Add(property);
						}
						result = property;
					}
				}
				transactionScope.Complete();
			}
			return result;
		}

		private bool IsInheritedProperty(PropertyMetadata existedProperty, TypeMetadata currentType)
		{
			// Walks the BaseType chain upward. For C derived from B derived from A, a property
			// whose Id.TypeId is A's id is found on the second step and yields true, and a
			// property of C itself yields false once the chain ends. A null argument, which
			// includes a definition that is not a PropertyMetadata, yields false.
			if (existedProperty == null)
				return false;

			TypeMetadata baseType = currentType.BaseType;
			while (baseType != null)
			{
				if (existedProperty.Id.TypeId == baseType.Id)
					return true;
				baseType = baseType.BaseType;
			}
			return false;
		}

		/// <inheritdoc />
		public IPropertyMetadata UpdateTypeProperty(PropertyId propertyId, IPropertyDefinition propertyDefinition)
		{
			propertyDefinition = propertyDefinition ?? throw new ArgumentNullException(nameof(propertyDefinition));

			IPropertyMetadata result = null;
			using (var transactionScope = BeginScope())
			{
				using (DataContext.NewDataChangeScope())
				{
					// An extension id means the property lives in that type extension and is found
					// by name there. Otherwise it is looked up in the type's own Properties, not
					// in the aggregated ones, so an inherited id throws "Property not found".
					if (propertyId.TypeExtensionId != null)
					{
						var typeExtension = DataContext.TypeExtensions.Dictionary.GetOrDefault(propertyId.TypeExtensionId.Value);
						if (typeExtension == null)
							throw new ArgumentException($"Type extension not found: {propertyId.TypeExtensionId.Value}", nameof(propertyId));

						var property = typeExtension.Properties.Dictionary.GetOrDefault(propertyId.Name);
						if (property == null)
							throw new ArgumentException($"Property not found: {propertyId}", nameof(propertyId));

						ApiToDCMapper.Map(propertyDefinition, property);
						result = property;
					}
					else
					{
						var type = DataContext.Types.Dictionary.GetOrDefault(propertyId.TypeId);
						if (type == null)
							throw new ArgumentException($"Type not found: {propertyId.TypeId}", nameof(propertyId));

						var property = type.Properties.Dictionary.GetOrDefault(propertyId.Name);
						if (property == null)
							throw new ArgumentException($"Property not found: {propertyId}", nameof(propertyId));

						ApiToDCMapper.Map(propertyDefinition, property);
						result = property;
					}
				}

				transactionScope.Complete();
			}
			return result;
		}

		/// <inheritdoc />
		public void RemoveTypeProperty(PropertyId propertyId)
		{
			using (var transactionScope = BeginScope())
			{
				using (DataContext.NewDataChangeScope())
				{
					// Same lookup rule as UpdateTypeProperty: an extension property is removed
					// from its extension, and a core property only from its declaring type's
					// Properties.
					if (propertyId.TypeExtensionId != null)
					{
						var typeExtension = DataContext.TypeExtensions.Dictionary.GetOrDefault(propertyId.TypeExtensionId.Value);
						if (typeExtension == null)
							throw new ArgumentException($"Type extension not found: {propertyId.TypeExtensionId.Value}", nameof(propertyId));

						var property = typeExtension.Properties.Dictionary.GetOrDefault(propertyId.Name);
						if (property == null)
							throw new ArgumentException($"Property not found: {propertyId}", nameof(propertyId));

						typeExtension.Properties.Remove(property);
					}
					else
					{
						var type = DataContext.Types.Dictionary.GetOrDefault(propertyId.TypeId);
						if (type == null)
							throw new ArgumentException($"Type not found: {propertyId.TypeId}", nameof(propertyId));

						var property = type.Properties.Dictionary.GetOrDefault(propertyId.Name);
						if (property == null)
							throw new ArgumentException($"Property not found: {propertyId}", nameof(propertyId));

						type.Properties.Remove(property);
					}
				}
				transactionScope.Complete();
			}
		}

		/// <inheritdoc />
		public void RenameTypeProperty(PropertyId propertyId, string newPropertyName)
		{
			// Only the PropertyName changes; the property's Id keeps the old name.
			// GetRenamedProperties relies on this difference.
			if (string.IsNullOrEmpty(newPropertyName))
				throw new ArgumentException("Property name can not be empty", nameof(newPropertyName));

			using (var transactionScope = BeginScope())
			{
				using (DataContext.NewDataChangeScope())
				{
					if (propertyId.TypeExtensionId != null)
					{
						var typeExtension = DataContext.TypeExtensions.Dictionary.GetOrDefault(propertyId.TypeExtensionId.Value);
						if (typeExtension == null)
							throw new ArgumentException($"Type extension not found: {propertyId.TypeExtensionId.Value}", nameof(propertyId));

						var property = typeExtension.Properties.Dictionary.GetOrDefault(propertyId.Name);
						if (property == null)
							throw new ArgumentException($"Property not found: {propertyId}", nameof(propertyId));

						property.PropertyName = newPropertyName;
					}
					else
					{
						var type = DataContext.Types.Dictionary.GetOrDefault(propertyId.TypeId);
						if (type == null)
							throw new ArgumentException($"Type not found: {propertyId.TypeId}", nameof(propertyId));

						var property = type.Properties.Dictionary.GetOrDefault(propertyId.Name);
						if (property == null)
							throw new ArgumentException($"Property not found: {propertyId}", nameof(propertyId));

						property.PropertyName = newPropertyName;
					}
				}
				transactionScope.Complete();
			}
		}

		/// <inheritdoc />
		public IEnumerable<IEntity> GetAllEntities()
		{
			return DataContext.Entities.ToList(); // So the enumeration will be passed to other thread for iteration
		}

		/// <inheritdoc />
		public IEnumerable<IEntity> GetEntitiesOfType(Guid typeId)
		{
			// Filtered with Type.IsOfType. The result is a snapshot list, as in the other getters.
			return DataContext.Entities.Where(x => x.Type.IsOfType(typeId)).ToList(); // So the enumeration will be passed to other thread for iteration
		}

		/// <inheritdoc />
		public IEntity GetEntity(Guid entityId)
		{
			return DataContext.Entities.Dictionary.GetOrDefault(entityId);
		}

		/// <inheritdoc />
		public EntityReference GetEntityReference(Guid entityId)
		{
			// Null for an unknown entity.
			return DataContext.Entities.Dictionary.GetOrDefault(entityId)?.Reference;
		}

		/// <inheritdoc />
		public void AddEntity(IEntityDefinition entity, string source)
		{
			entity = entity ?? throw new ArgumentNullException(nameof(entity));
			using (var transactionScope = BeginScope())
			{
				using (DataContext.NewDataChangeScope())
				{
					// Both checks run inside the data-change scope, before anything is added.
					if (DataContext.Entities.Dictionary.GetOrDefault(entity.Id) != null)
						throw new ArgumentException($"Entity already exists: {entity.Id}", nameof(entity));
					if (DataContext.Types.Dictionary.GetOrDefault(entity.TypeId) == null)
						throw new ArgumentException($"Type not found: {entity.TypeId}", nameof(entity));

					// A source with no matching client leaves client null, so the owner becomes
					// Guid.Empty instead of throwing.
					DataContext.Clients.TryGetByKey(source, out var client);

					var owner = client?.LibraryReference?.Id ?? Guid.Empty;
					var newEntity = new Entity(entity.Id, source, owner);
					// The bare entity is added first so the nested UpdateEntity call finds it.
					// That call opens its own scope inside this one and maps the definition and
					// all property values.
					DataContext.Entities.Add(newEntity);
					UpdateEntity(entity);
				}
				transactionScope.Complete();
			}
		}

		/// <inheritdoc />
		public void UpdateEntity(IEntityDefinition entity)
		{
			entity = entity ?? throw new ArgumentNullException(nameof(entity));
			using (var transactionScope = BeginScope())
			{
				var exisitedEntity = DataContext.Entities.Dictionary.GetOrDefault(entity.Id);
				if (exisitedEntity == null)
					throw new ArgumentException($"Entity not found: {entity.Id}", nameof(entity));
				var type = DataContext.Types.Dictionary.GetOrDefault(entity.TypeId);
				if (type == null)
					throw new ArgumentException($"Type not found: {entity.TypeId}", nameof(entity));

				using (DataContext.NewDataChangeScope())
				{
					ApiToDCMapper.Map(entity, exisitedEntity);
					// Each supplied key is resolved against the type's default aggregated
					// properties, and its source is the owning type extension's source, or the
					// type's source for core properties. Every key is checked, and an undefined
					// one throws before any property value is written.
					var propertyValues = entity.Properties.Select(
							kv => new
							{
								PropertyName = kv.Key,
								Property = type.AggregatedProperties.DefaultProperties.Dictionary.GetOrDefault(kv.Key),
								PropertyValue = kv.Value
							}).Select(
							x => new
							{
								x.PropertyName,
								x.Property,
								x.PropertyValue,
								PropertySource = x.Property == null
									? null
									: (x.Property.Id.TypeExtensionId != null ? DataContext.TypeExtensions.Dictionary.GetOrDefault(x.Property.Id.TypeExtensionId.Value)?.Source : type.Source)
							})
					                     .ToList();
					var undefinedPropertyInfo = propertyValues.Where(x => x.Property == null).FirstOrDefault();
					if (undefinedPropertyInfo != null)
						throw new ArgumentException("Property not defined: " + undefinedPropertyInfo.PropertyName, nameof(entity));

					// Values whose property source equals the entity's own source, together with
					// all core-type properties whose extension id is null, go into the entity
					// itself (key null). The rest are grouped by type extension. For example, for
					// an entity from source A, a property from extension X with source B goes to
					// the entity extension (entity id, X), while an extension property whose
					// source is A stays on the entity.
					foreach (var source in propertyValues.GroupBy(x => x.PropertySource == exisitedEntity.Source ? null : x.Property.Id.TypeExtensionId))
					{
						if (source.Key != null)
						{
							var typeExtension = DataContext.TypeExtensions.Dictionary.GetOrDefault(source.Key.Value);
							if (typeExtension == null)
								throw new ArgumentException($"Type extension not found: {source.Key.Value}", nameof(entity));

							var extensionId = new EntityExtensionId(entity.Id, source.Key.Value);
							// The entity extension is created on demand, with the type extension's
							// source, and then synchronized with exactly the values in this group.
							var sourceEntity = DataContext.EntityExtensions.Dictionary.GetOrDefault(extensionId);
							if (sourceEntity == null)
							{
								sourceEntity = new EntityExtension(extensionId, typeExtension.Source);
								DataContext.EntityExtensions.Add(sourceEntity);
							}
							sourceEntity.Properties.SynchronizeWith(source.ToDictionary(
								x => x.Property.Id,
								x => x.PropertyValue));
						}
						else
						{
							exisitedEntity.Properties.SynchronizeWith(source.ToDictionary(
								x => x.Property.Id,
								x => x.PropertyValue));
						}
					}
				}
				transactionScope.Complete();
			}
		}

		/// <inheritdoc />
		public void RemoveEntity(Guid entityId)
		{
			using (var transactionScope = BeginScope())
			{
				var entity = DataContext.Entities.Dictionary.GetOrDefault(entityId);
				if (entity == null)
					throw new ArgumentException($"Entity not found: {entityId}", nameof(entityId));

				using (DataContext.NewDataChangeScope())
					DataContext.Entities.Remove(entity);
				transactionScope.Complete();
			}
		}

		/// <inheritdoc />
		public void SetEntityProperty(Guid entityId, PropertyId propertyId, object propertyValue)
		{
			using (var transactionScope = BeginScope())
			{
				var entity = DataContext.Entities.Dictionary.GetOrDefault(entityId);
				if (entity == null)
					throw new ArgumentException($"Entity not found: {entityId}", nameof(entityId));

				// The property must belong to the entity's type through its aggregated properties,
				// so properties of unrelated types are rejected before any change.
				var property = entity.Type.AggregatedProperties.Dictionary.GetOrDefault(propertyId);
				if (property == null)
					throw new ArgumentException($"Property not found: {propertyId}", nameof(propertyId));

				using (DataContext.NewDataChangeScope())
				{
					if (propertyId.TypeExtensionId != null)
					{
						var typeExtension = DataContext.TypeExtensions.Dictionary.GetOrDefault(propertyId.TypeExtensionId.Value);
						if (typeExtension == null)
							throw new ArgumentException($"Type extension not found: {propertyId.TypeExtensionId.Value}", nameof(propertyId));

						var extensionId = new EntityExtensionId(entityId, propertyId.TypeExtensionId.Value);
						// The existing extension is looked up through the entity, while a new one
						// is added to the context-wide EntityExtensions collection.
						var sourceEntity = entity.EntityExtensions.Dictionary.GetOrDefault(extensionId);

						// An entity extension is created only when a non-null value needs it.
						// Setting null removes the value, and does nothing if there is no
						// extension.
						if (sourceEntity == null && propertyValue != null)
						{
							sourceEntity = new EntityExtension(extensionId, typeExtension.Source);
							DataContext.EntityExtensions.Add(sourceEntity);
						}

						if (propertyValue == null)
						{
							if (sourceEntity != null)
								sourceEntity.Properties.Remove(propertyId);
						}
						else
							sourceEntity.Properties[propertyId] = propertyValue;
					}
					else
					{
						if (propertyValue == null)
							entity.Properties.Remove(propertyId);
						else
							entity.Properties[propertyId] = propertyValue;
					}
				}
				transactionScope.Complete();
			}
		}

		/// <inheritdoc />
		public void RemoveEntityProperty(Guid entityId, PropertyId propertyId)
		{
			// A null value makes SetEntityProperty remove the property instead of storing it.
			SetEntityProperty(entityId, propertyId, null);
		}

		/// <inheritdoc />
		public void UpdateEntityType(Guid entityId, Guid typeId)
		{
			using (var transactionScope = BeginScope())
			{
				var entity = DataContext.Entities.Dictionary.GetOrDefault(entityId);
				if (entity == null)
					throw new ArgumentException($"Entity not found: {entityId}", nameof(entityId));

				var type = DataContext.Types.Dictionary.GetOrDefault(typeId);
				if (type == null)
					throw new ArgumentException($"Type not found: {typeId}", nameof(typeId));

				using (DataContext.NewDataChangeScope())
				{
					// Both the id and the object reference are updated before ApplyTypeMetadata.
					// The recorded original TypeId later produces an EntityTypeChangedMessage in
					// CollectDataChangeMessages.
					entity.TypeId = typeId;
					entity.Type = type;
					entity.ApplyTypeMetadata();
				}
				transactionScope.Complete();
			}
		}

		/// <inheritdoc />
		public IValidationResult ValidateEntityDefinition(IEntityDefinition entityDefinition)
		{
			// Null when no validator is registered for entity definitions.
			return ValidatorProvider.GetValidatorFor<IEntityDefinition, DataContext>(entityDefinition, DataContext)?.Validate();
		}

		/// <inheritdoc />
		public IReadOnlyDictionary<PropertyId, string> GetRenamedProperties()
		{
			// A property counts as renamed when its current PropertyName differs from the name in
			// its Id. For example, Id.Name "Width" with PropertyName "W" yields the entry Id →
			// "W". The result is keyed by the original id.
			return DataStateTracker.GetModifiedObjects<PropertyMetadata>().Where(p => p.Id.Name != p.PropertyName).ToDictionary(
				p => p.Id,
				p => p.PropertyName);
		}

		IValidationResult IXLibraryDataSource.ValidationResult
		{
			// Exposes the accumulated result that ValidateDataContext merges into.
			get { return ValidationResult; }
		}

		/// <inheritdoc />
		public void CommitChangesToSources()
		{
			// Nothing is written and no scope is opened when no tracked object was affected.
			if (!DataStateTracker.HasAffectedObjects())
				return;

			using (var scope = BeginScope())
			{
				// Reset after commit because once the sources hold the changes, the model no
				// longer differs from them.
				scope.Items["ResetStateAfterCommit"] = true;
				DataSynchronizer.UpdateSources(DataStateTracker);
				scope.Complete();
			}
		}

		/// <inheritdoc />
		public void ResetChanges()
		{
			// Public wrapper over the base class reset, so the interface can expose it.
			base.ResetChanges();
		}

		/// <inheritdoc />
		public void ClearAllAndResetChanges()
		{
			// TransactionScopeOption.RequiresNew is passed, so this clear does not join an ambient
			// transaction.
			using (var scope = BeginScope(null, TransactionScopeOption.RequiresNew))
			{
				// Clients are deactivated before being dropped, as in SetSources.
				foreach (var client in DataContext.Clients)
					client.Deactivate();

				DataContext.Clients.Clear();
				// Clients, entity extensions, entities, type extensions, types, enum type
				// extensions and enum types are cleared here; categories are not touched.
				DataContext.EntityExtensions.Clear();
				DataContext.Entities.Clear();
				DataContext.TypeExtensions.Clear();
				DataContext.Types.Clear();
				DataContext.EnumTypeExtensions.Clear();
				DataContext.EnumTypes.Clear();
				// Changes are reset inside the same scope, after the clearing, so the clearing
				// itself is not left as pending changes.
				ResetChanges();
				scope.Complete();
			}
		}
		#endregion
	}
}
