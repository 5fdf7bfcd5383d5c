/*
 * Holds one library's data model in memory as a transactional data source, backed by a file, by a
 * resource stream for "alt-pack" URIs, or by nothing for "xlib-runtime" URIs. Create builds the
 * instance and, for persisted libraries, loads it inside a write unit of work, falling back from
 * the main file to the backup and then to default data. Each unit of work pairs a data access
 * scope with an optional transaction scope. The access scope is stored in the transaction scope's
 * items so the commit and rollback hooks can reuse it. Those hooks serialize the model back to the
 * file, with a backup.
 */
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.LocalLibrary.Data;
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Infrastructure;
using Melnotro.Infrastructure.Data;
using Melnotro.Infrastructure.Diagnostics;
using Melnotro.Infrastructure.IO;
using Melnotro.Infrastructure.Linq;
using Melnotro.Infrastructure.Messaging;
using Melnotro.Infrastructure.Operations;
using Melnotro.Infrastructure.Threading;
using Melnotro.Infrastructure.Transactions;
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Transactions;

namespace Melnotro.Data.XLibraries.LocalLibrary
{
	/// <summary>
	/// Serves as both the library and its own reference. The identity members of the reference read
	/// from the data context, so after a load they report the loaded values.
	/// </summary>
	public class XLibLocalLibrary : TransactionalDataSourceBase, IXLibrary, IXLibraryReference
	{
		/// <summary>
		/// The logger is created on first access and is null when no log factory was given.
		/// </summary>
		private readonly Lazy<ILog> log;

		/// <summary>
		/// Change-set counter, shared by GetNextChangeSetId and SetCurrentRevisionId.
		/// </summary>
		private int changeSetId;

		/// <summary>
		/// A library that is not persisted starts empty, holding only the identity copied from the
		/// reference. If loading throws, the new instance is disposed before the exception is
		/// rethrown, so a failed Create leaves nothing open.
		/// </summary>
		public static async Task<IXLibrary> Create(IXLibraryReference libraryReference, ILogFactory logFactory)
		{
			XLibLocalLibrary library = new XLibLocalLibrary(libraryReference, logFactory);
			try
			{
				if (library.IsPersisted)
				{
					await library.ReloadData();
				}
				return library;
			}
			catch
			{
				library.Dispose();
				throw;
			}
		}

		/// <summary>
		/// Used when a caller passes no timeout. GetActualTimeout caps it at MaxUnitOfWorkTimeout.
		/// </summary>
		public TimeSpan DefaultUnitOfWorkTimeout { get; set; } = TimeSpan.FromMinutes(1);

		public TimeSpan MaxUnitOfWorkTimeout { get; set; } = TimeSpan.FromHours(1);

		/// <summary>
		/// These are random per-instance keys into a transaction scope's items, so two libraries
		/// sharing one scope do not overwrite each other's entries.
		/// </summary>
		private readonly Guid transactionScopeDataAccessItem = Guid.NewGuid();

		private readonly Guid transactionScopeLoadFailedItem = Guid.NewGuid();

		/// <summary>
		/// The URI decides storage. A file URI is persisted and writable unless the reference is
		/// read-only. An "alt-pack" URI is persisted and always read-only. An "xlib-runtime" URI is
		/// memory only. Any other scheme throws.
		/// </summary>
		private XLibLocalLibrary(IXLibraryReference libraryReference, ILogFactory logFactory) : base(null, false)
		{
			// The factory runs only when Log is first read, so the captured reference has already
			// passed the null check.
			log = new Lazy<ILog>(() => logFactory?.Create(this.GetType().FullName + "/" + libraryReference.Name));
			if (libraryReference == null)
			{
				throw new ArgumentNullException("libraryReference");
			}
			OriginalLibraryReference = libraryReference;
			Uri = libraryReference.Uri;
			IsReadOnly = libraryReference.IsReadOnly;
			if (Uri.IsFile)
			{
				StorageFilePath = Uri.LocalPath;
				// For example, C:\lib\a.xlib gets the backup C:\lib\a.bak.
				StorageBackupFilePath = Path.ChangeExtension(StorageFilePath, ".bak");
				IsPersisted = true;
			}
			else if (Uri.Scheme == "alt-pack")
			{
				IsReadOnly = true;
				IsPersisted = true;
			}
			else
			{
				if (!(Uri.Scheme == "xlib-runtime"))
				{
					throw new Exception($"Can not create local library from URI {libraryReference.Uri}");
				}
				IsPersisted = false;
			}
			// The identity fields are written into the data context after Initialize, and
			// ResetChanges follows those writes.
			Initialize();
			DataContext.LibraryId = libraryReference.Id;
			DataContext.WorkspaceId = libraryReference.WorkspaceId;
			DataContext.KindId = libraryReference.KindId;
			DataContext.Name = libraryReference.Name;
			ResetChanges();
		}

		protected override void InitializeCore()
		{
			base.InitializeCore();
			base.ValidationNotificationMode = DataSourceValidationNotificationMode.Message;
			// The access manager wraps the same data context instance that the unit-of-work scopes
			// hand out.
			DataAccessManager = new DataAccessManager<LocalDataModel, LocalDataModel>(DataContext);
		}

		internal ILog Log => log.Value;

		private IXLibraryReference OriginalLibraryReference { get; }

		private string StorageFilePath { get; }

		private string StorageBackupFilePath { get; }

		private Uri Uri { get; }

		private bool IsReadOnly { get; }

		private bool IsPersisted { get; }

		public int RevisionId { get; internal set; }

		public int SchemaRevisionId { get; internal set; }

		/// <summary>
		/// The counter is incremented atomically, and the method returns the new value. After
		/// SetCurrentRevisionId(5), the next call returns 6.
		/// </summary>
		internal int GetNextChangeSetId()
		{
			return Interlocked.Increment(ref this.changeSetId);
		}

		/// <summary>
		/// This is a plain write, not an interlocked one.
		/// </summary>
		internal void SetCurrentRevisionId(int restoreRevisionId)
		{
			this.changeSetId = restoreRevisionId;
		}

		protected override object CreateDataContext()
		{
			return new LocalDataModel();
		}

		private LocalDataModel DataContext => (LocalDataModel)base.DataContext;

		/// <summary>
		/// The tracker gets the data context plus selectors that reach its nested parts: display
		/// names and descriptions, enum values, and type and entity properties, including
		/// extensions.
		/// </summary>
		protected override ObjectGraphTracker CreateDataContextTracker()
		{
			return ObjectGraphTracker.Create(DataContext, dc => from x in dc.Categories select from x1 in x.DisplayName
				select x1, dc => from x in dc.Dependencies
				select x, dc => from x in dc.EnumTypes select from x1 in x.DisplayName
				select x1, dc => from x in dc.EnumTypes select from x1 in x.Description
				select x1, dc => from x in dc.EnumTypes select from x1 in x.Values select from x2 in x1.DisplayName
				select x2, dc => from x in dc.EnumTypes select from x1 in x.Values select from x2 in x1.Description
				select x2, dc => from x in dc.EnumTypeExtensions select from x1 in x.Values select from x2 in x1.DisplayName
				select x2, dc => from x in dc.EnumTypeExtensions select from x1 in x.Values select from x2 in x1.Description
				select x2, dc => from x in dc.Types select from x1 in x.DisplayName
				select x1, dc => from x in dc.Types select from x1 in x.Description
				select x1, dc => from x in dc.Types select from x1 in x.Properties select from x2 in x1.DisplayName
				select x2, dc => from x in dc.Types select from x1 in x.Properties select from x2 in x1.Description
				select x2, dc => from x in dc.TypeExtensions select from x1 in x.Properties select from x2 in x1.DisplayName
				select x2, dc => from x in dc.TypeExtensions select from x1 in x.Properties select from x2 in x1.Description
				select x2, dc => from x in dc.Entities select from x1 in x.Properties
				select x1, dc => from x in dc.EntityExtensions select from x1 in x.Properties
				select x1);
		}

		internal DataAccessManager<LocalDataModel, LocalDataModel> DataAccessManager { get; set; }

		private IOperationManager<OperationContext> OperationManager { get; set; }

		internal ObjectStateTracker DataStateTracker => base.DataStateTracker;

		private async Task ReloadData()
		{
			// skipReadOnlyCheck lets read-only and "alt-pack" libraries open the write unit of
			// work that loading needs.
			using (UnitOfWork unitOfWork = await BeginUnitOfWork(false, default(CancellationToken), null, null, null, null, true))
			{
				try
				{
					if (Uri.IsFile)
					{
						// A missing or empty main file returns false and falls through to the
						// backup, then to defaults. An exception while deserializing the main file
						// propagates instead.
						if (!(await LoadData(unitOfWork)))
						{
							if (!(await RestoreBackupData(unitOfWork)))
							{
								await LoadDefaultData(unitOfWork);
							}
						}
					}
					else
					{
						if (!(Uri.Scheme == "alt-pack"))
						{
							throw new Exception($"Can not load library from URI {Uri}");
						}
						await LoadData(ResourceUriHelper.GetResourceStream(Uri), unitOfWork);
					}
					ResetChanges();
				}
				catch
				{
					// The unit of work is completed only when loading succeeded. On failure it is
					// disposed without completing, so the partial state is rolled back and the
					// scopes opened for loading are released before the caller sees the failure;
					// the rollback leaves the library file as it is.
					unitOfWork.TransactionScopeItems[transactionScopeLoadFailedItem] = true;
					throw;
				}
				// The unit of work is completed only after ResetChanges, so the commit that closes
				// the load comes after the change state has been reset.
				await unitOfWork.Complete(default(CancellationToken));
			}
		}

		private async Task LoadData(Stream stream, UnitOfWork unitOfWork)
		{
			await XLibSerializationHelper.Deserialize(stream, unitOfWork, default(CancellationToken), null);
		}

		/// <summary>
		/// A zero-length file counts as absent and returns false, not as an error.
		/// </summary>
		private async Task<bool> LoadData([NotNull] UnitOfWork unitOfWork)
		{
			FileInfo fileInfo = new FileInfo(StorageFilePath);
			if (fileInfo.Exists && fileInfo.Length > 0)
			{
				using (FileStream fs = File.OpenRead(StorageFilePath))
				{
					await LoadData(fs, unitOfWork);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// ClearLibrary runs first, which discards anything a failed backup load had partly written
		/// before the identity is set.
		/// </summary>
		private async Task LoadDefaultData(UnitOfWork unitOfWork)
		{
			await unitOfWork.ClearLibrary(default(CancellationToken));
			using (IOperationScope<OperationContext> operation = await unitOfWork.BeginWriteOperation("LoadDefaultData", default(CancellationToken)))
			{
				LocalDataModel dataModel = operation.OperationContext.DataModel;
				dataModel.Name = OriginalLibraryReference.Name;
				dataModel.LibraryId = OriginalLibraryReference.Id;
				dataModel.KindId = OriginalLibraryReference.KindId;
			}
		}

		/// <summary>
		/// The serialization version comes from the URI fragment. For example,
		/// "#version=2.1&amp;mode=x" yields Version 2.1, while no fragment, or no "version" key,
		/// yields null. A malformed value makes Version.Parse throw before anything is written.
		/// </summary>
		private async Task SaveData([NotNull] UnitOfWork unitOfWork, bool withoutBackup = false)
		{
			if (IsReadOnly)
			{
				throw new InvalidOperationException("Extensible entity local service is read-only");
			}
			Version version = null;
			if (!string.IsNullOrEmpty(Uri.Fragment))
			{
				// Keys match case-insensitively, and the first match wins. A key without "=" gets
				// a null value, so "#version" alone leaves version null.
				string versionString = Uri.Fragment.TrimStart('#').Split('&').Select(delegate(string x)
				{
					return x.Split(new char[1] { '=' }, 2);
				}).Select(delegate(string[] x)
				{
					return new KeyValuePair<string, string>(x[0].Trim(), (x.Length <= 1) ? null : x[1].Trim());
				})
					.ToList()
					.Where((KeyValuePair<string, string> x) => x.Key.ToLower() == "version")
					.Select((KeyValuePair<string, string> x) => x.Value)
					.FirstOrDefault();
				if (!string.IsNullOrEmpty(versionString))
				{
					version = Version.Parse(versionString);
				}
			}
			Func<FileStream, Task> serialize = (FileStream fs) => XLibSerializationHelper.Serialize(fs, unitOfWork, default(CancellationToken), null, version);
			if (withoutBackup)
			{
				// withoutBackup truncates and rewrites the main file directly, with no backup
				// step.
				using (FileStream fileStream = File.Create(StorageFilePath))
				{
					await serialize(fileStream);
					return;
				}
			}
			await FileHelper.SaveToFileWithBackupAsync(StorageFilePath, StorageBackupFilePath, serialize);
		}

		/// <summary>
		/// Any failure, including a corrupt backup, returns false, so ReloadData goes on to load
		/// default data.
		/// </summary>
		private async Task<bool> RestoreBackupData(UnitOfWork unitOfWork)
		{
			try
			{
				if (File.Exists(StorageBackupFilePath))
				{
					using (FileStream fs = File.OpenRead(StorageBackupFilePath))
					{
						await LoadData(fs, unitOfWork);
						return true;
					}
				}
				return false;
			}
			catch
			{
				return false;
			}
		}

		private async Task<UnitOfWork> BeginUnitOfWork(bool isReadOnly = false, CancellationToken cancellationToken = default(CancellationToken), TransactionScopeOption? transactionScopeOption = null, TimeSpan? timeout = null, Transaction parentTransaction = null, string externalTransactionId = null, bool skipReadOnlyCheck = false)
		{
			// skipReadOnlyCheck is passed only by ReloadData. All other write requests on a
			// read-only library throw here.
			if (!skipReadOnlyCheck && !isReadOnly && IsReadOnly)
			{
				throw new Exception("Library is readonly");
			}
			IDataAccessManagerScope dataAccessScope = (isReadOnly ? (await DataAccessManager.ReadOnlyAccessAsync(null, cancellationToken)) : (await DataAccessManager.AccessAsync(null, cancellationToken)));
			try
			{
				IDataTransactionScope dataTransactionScope = null;
				// A transaction scope is opened for every write unit of work. A read-only one gets
				// a scope only when the caller asks for one through an option, a parent
				// transaction or an external id.
				if (!isReadOnly || transactionScopeOption.HasValue || parentTransaction != null || !string.IsNullOrEmpty(externalTransactionId))
				{
					TransactionScopeOption scopeOption = transactionScopeOption ?? TransactionScopeOption.Required;
					TimeSpan? actualTimeout = GetActualTimeout(timeout);
					dataTransactionScope = BeginScope2(null, scopeOption, null, parentTransaction, externalTransactionId, actualTimeout, false);
				}
				try
				{
					if (dataTransactionScope != null)
					{
						// Storing the access scope lets OnBeforeOuterCommit and OnAfterRollback
						// read the data through a clone of it.
						dataTransactionScope.Items[transactionScopeDataAccessItem] = dataAccessScope;
					}
					return new UnitOfWork(this, dataAccessScope, dataTransactionScope);
				}
				catch
				{
					// On failure, whatever was opened is disposed in reverse order before
					// rethrowing, so no scope outlives a failed call.
					dataTransactionScope?.Dispose();
					throw;
				}
			}
			catch
			{
				dataAccessScope.Dispose();
				throw;
			}
		}

		async Task<IXLibraryUnitOfWork> IXLibrary.BeginUnitOfWork(bool isReadOnly, CancellationToken cancellationToken, TransactionScopeOption? transactionScopeOption, TimeSpan? timeout, Transaction parentTransaction, string externalTransactionId)
		{
			return await BeginUnitOfWork(isReadOnly, cancellationToken, transactionScopeOption, timeout, parentTransaction, externalTransactionId);
		}

		/// <summary>
		/// With no timeout, the default of one minute is used. A request of two hours is cut to the
		/// one-hour maximum. Zero and negative values pass unchanged.
		/// </summary>
		private TimeSpan GetActualTimeout(TimeSpan? timeout)
		{
			TimeSpan result = timeout ?? DefaultUnitOfWorkTimeout;
			if (result > MaxUnitOfWorkTimeout)
			{
				result = MaxUnitOfWorkTimeout;
			}
			return result;
		}

		private async Task<UnitOfWork> BeginNewOrDerivedReadOnlyUnitOfWork(IDataAccessManagerScope dataAccessScope)
		{
			// A live outer access scope is cloned into a unit of work with no transaction.
			// Otherwise a fresh read-only unit of work is started.
			return (dataAccessScope == null || dataAccessScope.IsDisposed) ? (await BeginUnitOfWork(true)) : new UnitOfWork(this, dataAccessScope.Clone(), null);
		}

		private void OuterDataAccessScopeExit(object context)
		{
		}

		private void OuterReadOnlyDataAccessScopeExit(object context)
		{
		}

		/// <summary>
		/// Saving only happens when the tracker reports affected objects. The save runs
		/// synchronously through Task.Run(...).Wait(), so the outer commit cannot proceed until the
		/// file is written. A save failure surfaces as an AggregateException from Wait. A library
		/// that is not persisted only resets its changes.
		/// </summary>
		protected override void OnBeforeOuterCommit(IDataTransactionScope scope)
		{
			base.OnBeforeOuterCommit(scope);
			if (DataStateTracker.HasAffectedObjects())
			{
				if (IsPersisted)
				{
					scope.Items.TryGetValue(transactionScopeDataAccessItem, out object existedItem);
					IDataAccessManagerScope existedDataAccessScope = existedItem as IDataAccessManagerScope;
					Task.Run(async delegate
					{
						using (UnitOfWork unitOfWork = await BeginNewOrDerivedReadOnlyUnitOfWork(existedDataAccessScope))
						{
							await SaveData(unitOfWork);
						}
					}).Wait();
				}
				ResetChanges();
			}
		}

		protected override void OnAfterRollback(IDataTransactionScope scope)
		{
			base.OnAfterRollback(scope);
			// Read-only libraries never write on rollback.
			if (!IsReadOnly)
			{
				try
				{
					// Only an outer rollback of a persisted library rewrites the file from the
					// in-memory state, and not after a failed load. Any failure here is logged and
					// swallowed, so a rollback never throws because of I/O.
					if (scope.IsOuter && IsPersisted && !scope.Items.ContainsKey(transactionScopeLoadFailedItem))
					{
						scope.Items.TryGetValue(transactionScopeDataAccessItem, out object existedItem);
						IDataAccessManagerScope existedDataAccessScope = existedItem as IDataAccessManagerScope;
						Task.Run(async delegate
						{
							using (UnitOfWork unitOfWork = await BeginNewOrDerivedReadOnlyUnitOfWork(existedDataAccessScope))
							{
								await SaveData(unitOfWork);
							}
						}).Wait();
					}
				}
				catch (Exception throwable)
				{
					// Nothing is logged when no log factory was given.
					log.Value?.Error(throwable);
				}
			}
		}

		/// <summary>
		/// Raised only after an outer scope commits, never after inner ones.
		/// </summary>
		internal event EventHandler TransactionCommited;

		protected override void OnAfterCommit(IDataTransactionScope scope)
		{
			base.OnAfterCommit(scope);
			if (scope.IsOuter)
			{
				this.TransactionCommited?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// These identity members come from the data context, while Uri and IsReadOnly come from
		/// the constructor's values.
		/// </summary>
		Guid IXLibraryReference.Id => DataContext.LibraryId;

		Guid IXLibraryReference.WorkspaceId => DataContext.WorkspaceId;

		Guid IXLibraryReference.KindId => DataContext.KindId;

		string IXLibraryReference.Name => DataContext.Name;

		Uri IXLibraryReference.Uri => Uri;

		bool IXLibraryReference.IsReadOnly => IsReadOnly;

		/// <summary>
		/// The reported version is always the current data model constant, whatever version the
		/// file was saved with.
		/// </summary>
		public Version Version => XLibConstants.CurrentDataModelVersion;

		public bool IsSecuritySupported => false;

		public bool IsHistorySupported => false;
	}
}
