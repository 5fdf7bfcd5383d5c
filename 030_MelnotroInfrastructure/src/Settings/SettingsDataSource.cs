/*
 * Keeps settings sections in an in-memory data context, loads them from a storage service on
 * demand and writes tracked changes back to storage. Each public operation runs inside a
 * transaction scope from the base class. GetOrLoadSection handles every cache miss and turns
 * storage DTOs into typed sections through SerializationHelper. Changes collect in
 * DataStateTracker until CommitChanges sends removals and updates to storage and flags the outer
 * scope, so that scope's commit resets tracking. When the base class collects change messages, one
 * is built for each affected section id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

using Melnotro.Infrastructure.Data;
using Melnotro.Infrastructure.Messaging;
using Melnotro.Infrastructure.Settings.Implementation;
using Melnotro.Infrastructure.Settings.Messages;
using Melnotro.Infrastructure.Transactions;

namespace Melnotro.Infrastructure.Settings
{
	public class SettingsDataSource : TransactionalDataSourceBase, ISettingsDataSource
	{
		public SettingsDataSource(IMessenger messenger, ISettingsStorageService storageService)
			: base(messenger)
		{
			StorageService = storageService;

			Initialize();
		}

		protected ISettingsStorageService StorageService { get; }

		protected override object CreateDataContext()
		{
			return new DataContext();
		}

		private new DataContext DataContext => (DataContext)base.DataContext;

		protected override ObjectGraphTracker CreateDataContextTracker()
		{
			// Change tracking covers the sections held in the context's Sections collection.
			return ObjectGraphTracker.Create(DataContext, dc => dc.Sections.Select(s => s));
		}

		#region transaction lifecycle

		protected override void OnAfterCommit(IDataTransactionScope scope)
		{
			base.OnAfterCommit(scope);

			/* reset state after COMMIT while doing overall reload */
			if (scope.IsOuter && scope.Items.TryGetValue("ResetStateAfterCommit", out var obj) &&
				 obj is bool resetStateAfterCommit &&
				 resetStateAfterCommit)
			{
				// The flag set by CommitChanges is acted on only when the outermost scope commits,
				// so a nested commit leaves DataStateTracker as it is.
				DataStateTracker.Reset();
			}
		}

		#endregion

		protected override void CollectDataChangeMessages(ObjectStateTracker dataStateTracker, List<IMessage> dataChangeMessages)
		{
			base.CollectDataChangeMessages(dataStateTracker, dataChangeMessages);

			/* process settings */
			var changedSections = dataStateTracker
				.GetAffectedObjects<SettingsSection>()
				.Select(ss => ss.Id)
				.Distinct();

			// Distinct collapses several tracked states for one id, so a removal and a re-add of
			// the same section id give a single message.
			foreach (var sectionId in changedSections)
			{
				dataChangeMessages.Add(new SettingsSectionChangedMessage(this, sectionId));
			}
		}

		public SettingsSection<TData> GetSection<TData>(SettingsSectionId sectionId)
		{
			// Returns null when no section exists for the id, and throws InvalidCastException when
			// the stored section was built for a data type other than TData.
			return (SettingsSection<TData>)GetSection(sectionId);
		}

		public SettingsSection GetSection(SettingsSectionId sectionId)
		{
			using (var scope = BeginScope(null, TransactionScopeOption.Required))
			{
				var section = GetOrLoadSection(sectionId, out var isReloaded);

				if (isReloaded)
				{
					/* reset states for section to avoid missing changes */
					DataStateTracker.ResetForObject(section);
					// Clears tracking for a freshly loaded section on both the data source's
					// tracker and this scope's tracker. This way the Add made while loading is not
					// kept as a pending change that CommitChanges would later write back.
					GetScopeDataStateTracker(scope).ResetForObject(section);
				}

				scope.Complete();

				return section;
			}
		}

		public void RemoveSection(SettingsSectionId sectionId)
		{
			using (var scope = BeginScope(null, TransactionScopeOption.Required))
			{
				// Null when storage has no such section; the call then removes nothing and only
				// completes the scope.
				var section = GetOrLoadSection(sectionId);

				if (section != null)
				{
					DataContext.Sections.Remove(section);
				}

				scope.Complete();
			}
		}

		public void UpdateSection(SettingsSection section)
		{
			// Loading first puts any stored section with the same id into the context, so
			// AddOrReplace replaces it rather than adding a second entry for that key.
			using (var scope = BeginScope(null, TransactionScopeOption.Required))
			{
				/* reload the section to avoid conflicts */
				GetOrLoadSection(section.Id);

				/* add / replace the section */
				DataContext.Sections.AddOrReplace(section);

				scope.Complete();
			}
		}

		public void CommitChanges()
		{
			// Returns before opening a scope when nothing was changed, so tracking is left
			// untouched.
			if (!DataStateTracker.HasAffectedObjects())
			{
				return;
			}

			using (var scope = BeginScope(null, TransactionScopeOption.Required))
			{
				/* reset state after COMMIT */
				scope.Items["ResetStateAfterCommit"] = true;

				foreach (var state in DataStateTracker.GetStates<SettingsSection>())
				{
					var ss = (SettingsSection)state.Target;
					// Removed sections are deleted from storage. Added sections, and modified ones
					// not flagged as new, are written back as DTOs. Any other state is skipped.
					if (state.IsRemoved)
					{
						StorageService.RemoveSection(ss.Id);
					}
					else if (state.IsAdded || (state.IsModified && !state.IsNew))
					{
						StorageService.UpdateSection(SectionToDto(ss));
					}
				}

				/* mark the transaction as needed to be completed */
				scope.Complete();
			}
		}

		public void Invalidate()
		{
			/* remove all data loaded */
			using (var scope = BeginScope(null, TransactionScopeOption.Required))
			{
				DataContext.Sections.Clear();

				/* mark the transaction as needed to be completed */
				scope.Complete();
			}

			// Runs after the scope ends so that the removals recorded by Clear are thrown away.
			// Otherwise the next CommitChanges would delete every cached section from storage.
			DataStateTracker.Reset();
		}

		private SettingsSection GetOrLoadSection(SettingsSectionId sectionId)
		{
			return GetOrLoadSection(sectionId, out _);
		}

		private SettingsSection GetOrLoadSection(SettingsSectionId sectionId, out bool loaded)
		{
			loaded = false;

			// A cache hit returns the in-memory instance without calling storage. A miss with no
			// stored DTO returns null and leaves loaded false.
			if (!DataContext.Sections.Dictionary.TryGetValue(sectionId, out var section))
			{
				var sectionDto = StorageService.GetSection(sectionId);
				if (sectionDto != null)
				{
					section = SectionFromDto(sectionDto);
					DataContext.Sections.Add(section);
					loaded = true;
				}
			}

			return section;
		}

		private SettingsSection SectionFromDto(SettingsSectionDto sectionDto)
		{
			var dataType = SerializationHelper.TypeFromString(sectionDto.DataType);
			// A type name that cannot be resolved falls back to SettingsSection<object> with null
			// data, so the section still loads with its id and version.
			var section = (SettingsSection)Activator.CreateInstance(typeof(SettingsSection<>).MakeGenericType(dataType ?? typeof(object)), sectionDto.Id);
			section.Version = sectionDto.Version;

			if (dataType == null)
			{
				section.Data = null;
			}
			else
			{
				// Deserialisation failures that derive from SystemException leave Data null
				// instead of failing the whole load.
				try
				{
					section.Data = SerializationHelper.SectionDataFromBytes(sectionDto.Data, dataType, sectionDto.SerializationMethod);
				}
				catch (System.SystemException)
				{
					/* set null if error while loading from dto */
					section.Data = null;
				}
			}

			return section;
		}

		private SettingsSectionDto SectionToDto(SettingsSection section)
		{
			// Null data is stored with a null type name, which SectionFromDto later reads back as
			// a section with null data.
			var type = section.Data == null ? null : SerializationHelper.TypeToString(section.Data.GetType());
			var bytes = SerializationHelper.SectionDataToBytes(section.Data, out var serializationMethod);

			return new SettingsSectionDto
			{
				Id = section.Id,
				Version = section.Version,
				DataType = type,
				SerializationMethod = serializationMethod,
				Data = bytes,
			};
		}
	}
}
