/*
 * Abstract base for data sources whose changes run inside transaction scopes and are announced
 * through an optional messenger. A subclass supplies the data context and its tracker and must
 * call Initialize before any BeginScope call. Initialize builds a DataTransactionManager whose
 * callbacks are the On... hooks defined here. For each outer scope, OnAfterInit registers the
 * trackers as reversible operation sources and stores per-scope state trackers in the scope's
 * Items; the commit and rollback hooks turn these into change messages and either send them at
 * once or keep them for OnAfterEnd, which disposes the per-scope trackers and recomputes
 * HasChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Melnotro.Infrastructure.Data;
using Melnotro.Infrastructure.Diagnostics;
using Melnotro.Infrastructure.Messaging;
using Melnotro.Infrastructure.Validation;

namespace Melnotro.Infrastructure.Transactions
{
  public abstract class TransactionalDataSourceBase : ObservableObject, IDisposable, IDebugInfo
  {
    #region Fields

    /// <summary>
    /// Keys into a scope's Items dictionary; the getters further down always read them from
    /// scope.GetOuterScope(), so nested scopes share the outer scope's entries.
    /// </summary>
    private const string ScopeItemNameScopeDataStateTracker = "ScopeDataStateTracker";
    private const string ScopeItemNameDataChangeMessages = "DataChangeMessages";
    private const string ScopeItemNameScopeValidationStateTracker = "ScopeValidationStateTracker";
    private const string ScopeItemNameValidationChangeMessages = "ValidationChangeMessages";

    /// <summary>
    /// Identifies this instance in the debug name.
    /// </summary>
    private readonly long runtimeId = RuntimeUtils.GenerateId();
    private bool hasChanges;

    #endregion
    #region Protected construction

    /// <summary>
    /// Only stores settings; the data context, trackers and transaction manager are created in
    /// Initialize, which the subclass must call.
    /// </summary>
    protected TransactionalDataSourceBase(IMessenger messenger = null, bool enableAutoValidation = false)
    {
      Messenger = messenger;
      AutoValidationEnabled = enableAutoValidation;
    }
    
    /// <summary>
    /// DataContext is assigned before CreateDataContextTracker runs, and the global
    /// DataStateTracker is fed by the data context tracker only when one exists;
    /// ValidationResultTracker follows the Annotations of ValidationResult. IsInitialized is set
    /// last, so if any step throws, BeginScope keeps throwing.
    /// </summary>
    protected void Initialize()
    {
      TransactionManager = CreateTransactionManager();
      DataContext = CreateDataContext();
      DataContextTracker = CreateDataContextTracker();
      ValidationResultTracker = ObjectGraphTracker.Create(ValidationResult, vr => vr.Annotations);
      DataStateTracker = new ObjectStateTracker();
      if (DataContextTracker != null)
      {
        DataStateTracker.RegisterSource(DataContextTracker);
      }

      InitializeCore();

      IsInitialized = true;
    }

    #endregion

    #region IDisposable

    /// <summary>
    /// The trackers are disposed only after a successful Initialize, since they are unassigned
    /// before it; the data context tracker may be null even then.
    /// </summary>
    public virtual void Dispose()
    {
      if (IsInitialized)
      {
        (DataStateTracker).Dispose();
        (ValidationResultTracker).Dispose();
        DataContextTracker?.Dispose();
      }
    }

    #endregion

    protected abstract object CreateDataContext();
    protected abstract ObjectGraphTracker CreateDataContextTracker();

    public bool IsInitialized { get; private set; }

    public bool IsRollingBack { get; private set; }

    /// <summary>
    /// BeforeCommit sends messages inside the commit or rollback hook, AfterEnd keeps them in the
    /// scope until OnAfterEnd, and None neither collects nor sends data change messages.
    /// </summary>
    public DataSourceNotificationMode NotificationMode { get; set; } = DataSourceNotificationMode.BeforeCommit;

    /// <summary>
    /// With Exception, OnBeforeOuterCommit throws a ValidationException when auto validation finds
    /// errors; with Message, validation change messages are collected and sent like data change
    /// messages.
    /// </summary>
    public DataSourceValidationNotificationMode ValidationNotificationMode { get; set; } = DataSourceValidationNotificationMode.Message;

    protected virtual void InitializeCore()
    {
    }

    /// <summary>
    /// Guards every BeginScope overload, because the transaction manager and trackers exist only
    /// after Initialize.
    /// </summary>
    protected void ThrowIfNotInitialized()
    {
      if (!IsInitialized)
      {
        throw new Exception($"{GetType()} is not initialized");
      }
    }
    protected IMessenger Messenger { get; }

    public bool HasChanges
    {
      get => hasChanges;
      // Raises the change notification through SetAndNotify and passes HasChangesChanged as the
      // callback for subclasses.
      private set => this.SetAndNotify(ref hasChanges, value, nameof(HasChanges), HasChangesChanged);
    }

    protected virtual void HasChangesChanged()
    {
    }

    /// <summary>
    /// Clears the global state tracker so that later scopes start from no affected objects, then
    /// clears the flag.
    /// </summary>
    protected void ResetChanges()
    {
      DataStateTracker.Reset();
      HasChanges = false;
    }

    #region Data validation

    /// <summary>
    /// Gets a value indicating whether a validation is performed for each modified data object.
    /// </summary>
    protected bool AutoValidationEnabled { get; private set; }

    /// <summary>
    /// Gets a results from the last run of validation.
    /// </summary>
    public ValidationResult ValidationResult { get; } = new ValidationResult();

    #endregion

    #region Transaction support

    internal IDataTransactionManager TransactionManager { get; private set; }

    protected object DataContext { get; private set; }

    protected ObjectGraphTracker DataContextTracker { get; private set; }

    protected ObjectGraphTracker ValidationResultTracker { get; private set; }

    protected ObjectStateTracker DataStateTracker { get; private set; }

    /// <summary>
    /// Both overloads create a scope with this source's manager and make it the ambient
    /// transaction.
    /// </summary>
    protected IDataTransactionScope BeginScope(object context = null, TransactionScopeOption scopeOption = TransactionScopeOption.Required)
    {
      ThrowIfNotInitialized();
      return TransactionScopeManager.CreateScope(TransactionManager, context: context, transactionScopeOption: scopeOption, setAmbientTransaction: true);
    }

    protected IDataTransactionScope BeginScope(TransactionScopeOption scopeOption, TimeSpan scopeTimeout, object context = null)
    {
      ThrowIfNotInitialized();
      return TransactionScopeManager.CreateScope(TransactionManager, context: context, transactionScopeOption: scopeOption, scopeTimeout: scopeTimeout, setAmbientTransaction: true);
    }

    /// <summary>
    /// Unlike BeginScope, this passes the parent scope, parent transaction and external id on to
    /// CreateScope and leaves the ambient transaction unset by default.
    /// </summary>
    protected IDataTransactionScope BeginScope2(object context = null, TransactionScopeOption scopeOption = TransactionScopeOption.Required, IDataTransactionScope parentTransactionScope = null, Transaction parentTransaction = null, string externalTransactionId = null, TimeSpan? scopeTimeout = null, bool setAmbientTransaction = false)
    {
      ThrowIfNotInitialized();
      return TransactionScopeManager.CreateScope(TransactionManager, parentTransactionScope, parentTransaction, context, scopeOption, scopeTimeout: scopeTimeout, externalTransactionId: externalTransactionId, setAmbientTransaction: setAmbientTransaction);
    }

    protected virtual IDataTransactionManager CreateTransactionManager()
    {
      // The type name and the seven On... hooks become the manager's callbacks; an override that
      // builds another manager skips these hooks unless it passes them on.
      return new DataTransactionManager(GetType().Name, OnAfterInit, OnAfterComplete, OnBeforeCommit, OnAfterCommit, OnBeforeRollback, OnAfterRollback, OnAfterEnd);
    }

    /// <summary>
    /// Only the outer scope sets up tracking, so nested scopes rely on its trackers and Items.
    /// Without a data context tracker no scope data tracker is stored and GetScopeDataStateTracker
    /// returns null; the validation tracker is always registered, but its per-scope tracker is
    /// created only with auto validation.
    /// </summary>
    protected virtual void OnAfterInit(IDataTransactionScope scope)
    {
      if (scope.IsOuter)
      {
        if (DataContextTracker != null)
        {
          scope.RegisterReversibleOperationSource(DataContextTracker);
          InitializeScopeDataStateTracker(scope);
        }

        scope.RegisterReversibleOperationSource(ValidationResultTracker);
        if (AutoValidationEnabled)
        {
          InitializeScopeValidationStateTracker(scope);
        }
      }
    }

    protected virtual void OnAfterComplete(IDataTransactionScope scope)
    {
    }

    /// <summary>
    /// Nested scopes do nothing here, so messages are built once per outer transaction.
    /// </summary>
    protected virtual void OnBeforeCommit(IDataTransactionScope scope)
    {
      // The commit phase of the outer transaction scope means the whole transaction is going to be committed.
      if (scope.IsOuter)
      {
        OnBeforeOuterCommit(scope);
      }
    }

    /// <summary>
    /// Validation is skipped while the scope is applying or reverting a reversible operation.
    /// Messages are collected into the outer scope's Items for every mode except None, and sent
    /// here only in BeforeCommit mode; AfterEnd leaves them for OnAfterEnd.
    /// </summary>
    protected virtual void OnBeforeOuterCommit(IDataTransactionScope scope)
    {
      // Validate the complete data context if necessary.
      if (AutoValidationEnabled && !scope.IsReversibleApplyOperation && !scope.IsReversibleRevertOperation)
      {
        ValidateDataContext(scope);
        if (ValidationResult.HasErrors && ValidationNotificationMode == DataSourceValidationNotificationMode.Exception)
        {
          throw new ValidationException(ValidationResult.Clone());
        }
      }

      // The data change and validation change messages are collected in the commit phase.
      // By default they are sent right away; in the AfterEnd mode they are sent when the outer scope has ended.
      if (NotificationMode != DataSourceNotificationMode.None)
      {
        var scopeDataTracker = GetScopeDataStateTracker(scope);
        // A null tracker means no data context tracker was registered; then no data change list is
        // stored and SendDataChangeMessages returns early.
        if (scopeDataTracker != null)
        {
          var changeMessages = new List<IMessage>();
          CollectDataChangeMessages(scopeDataTracker, changeMessages);
          scope.Items[ScopeItemNameDataChangeMessages] = changeMessages;
        }

        // The per-scope validation tracker exists only with auto validation, which this condition
        // also requires.
        if (AutoValidationEnabled && ValidationNotificationMode == DataSourceValidationNotificationMode.Message)
        {
          var scopeValidationTracker = GetScopeValidationStateTracker(scope);
          var validationChangeMessages = new List<IMessage>();
          CollectValidationChangeMessages(scopeValidationTracker, validationChangeMessages);
          scope.Items[ScopeItemNameValidationChangeMessages] = validationChangeMessages;
        }
      }
      if (NotificationMode == DataSourceNotificationMode.BeforeCommit)
      {
        SendDataChangeMessages(scope);
        if (AutoValidationEnabled && ValidationNotificationMode == DataSourceValidationNotificationMode.Message)
        {
          SendValidationChangeMessages(scope);
        }
      }
    }

    protected virtual void OnAfterCommit(IDataTransactionScope scope)
    {
    }

    /// <summary>
    /// IsRollingBack stays true until OnAfterEnd resets it. Unlike the commit path, validation
    /// messages are not collected here; only a list already stored in the outer scope's Items is
    /// sent.
    /// </summary>
    protected virtual void OnBeforeRollback(IDataTransactionScope scope)
    {
      IsRollingBack = true;
      if (scope.IsOuter)
      {
        // The data change messages of the outer scope are collected here. They are sent right away
        // in the BeforeCommit mode, otherwise when the outer scope has ended.
        if (NotificationMode != DataSourceNotificationMode.None)
        {
          var scopeDataTracker = GetScopeDataStateTracker(scope);

          var changeMessages = new List<IMessage>();
          CollectDataChangeMessages(scopeDataTracker, changeMessages);
          scope.Items[ScopeItemNameDataChangeMessages] = changeMessages;
        }
      }

      // Runs for nested scopes too; the getters read the outer scope's Items, so whatever list is
      // stored there at this point is sent.
      if (NotificationMode == DataSourceNotificationMode.BeforeCommit)
      {
        SendDataChangeMessages(scope);
        if (AutoValidationEnabled)
        {
          SendValidationChangeMessages(scope);
        }
      }
    }

    protected virtual void OnAfterRollback(IDataTransactionScope scope)
    {
    }

    /// <summary>
    /// For the outer scope in AfterEnd mode, sends the stored messages; then disposes the per-scope
    /// trackers, unregisters the sources registered in OnAfterInit, recomputes HasChanges and,
    /// after a rollback, sends TransactionRolledBackMessage.
    /// </summary>
    protected virtual void OnAfterEnd(IDataTransactionScope scope)
    {
      // Send all collected change messages for a later send just before the outer scope is unbound.
      if (scope.IsOuter && NotificationMode == DataSourceNotificationMode.AfterEnd)
      {
        SendDataChangeMessages(scope);
        if (AutoValidationEnabled)
        {
          SendValidationChangeMessages(scope);
        }
      }

      if (scope.IsOuter)
      {
        DisposeScopeDataStateTracker(scope);
        DisposeScopeValidationStateTracker(scope);

        scope.UnregisterReversibleOperationSource(ValidationResultTracker);

        if (DataContextTracker != null)
        {
          scope.UnregisterReversibleOperationSource(DataContextTracker);
        }

        // Recomputed from the global tracker, which covers all scopes since the last ResetChanges,
        // not only this scope.
        HasChanges = DataStateTracker.HasAffectedObjects();

        if (scope.IsRolledback && Messenger != null)
        {
          // Sent only when a messenger was given, after the trackers are released and HasChanges
          // is updated.
          Messenger.Send(new TransactionRolledBackMessage(this, scope));
        }
      }

      // Reset at the end of every scope, nested or outer.
      IsRollingBack = false;
    }

    protected virtual void SendDataChangeMessages(IDataTransactionScope scope)
    {
      // Null when nothing was collected, for example in None mode or without a data context
      // tracker.
      var dataChangeMessages = GetScopeDataChangeMessages(scope);
      if (dataChangeMessages == null)
      {
        return;
      }

      SendDataChangeMessages(dataChangeMessages);
    }

    /// <summary>
    /// Without a messenger the messages are dropped.
    /// </summary>
    protected virtual void SendDataChangeMessages(IEnumerable<IMessage> dataChangeMessages)
    {
      if (Messenger != null)
      {
        foreach (var message in dataChangeMessages)
        {
          Messenger.Send(message);
        }
      }
    }

    protected virtual void SendValidationChangeMessages(IDataTransactionScope scope)
    {
      var dataChangeMessages = GetScopeValidationChangeMessages(scope);
      if (dataChangeMessages == null)
      {
        return;
      }

      SendValidationChangeMessages(dataChangeMessages);
    }

    /// <summary>
    /// A ValidationResultChangedMessage goes through the Send overload that takes its Target; other
    /// messages use the plain Send. The unspecified notification follows any non-empty batch, even
    /// when there is no messenger.
    /// </summary>
    protected virtual void SendValidationChangeMessages(IEnumerable<IMessage> validationChangeMessages)
    {
      if (Messenger != null)
      {
        foreach (var message in validationChangeMessages)
        {
          // The ValidationResultChangedMessage has the target parameter. We have to call the speicialized send method.
          var validationMessage = message as ValidationResultChangedMessage;
          if (validationMessage != null)
          {
            Messenger.Send(validationMessage, validationMessage.Target);
          }
          else
          {
            Messenger.Send(message);
          }
        }
      }

      // Send unspecified ValidationResultChangedMessage to notify for any unspecified changes in the validation result.
      if (validationChangeMessages.Any())
      {
        SendUnspecifiedValidationResultChangedMessage();
      }
    }

    protected virtual void SendUnspecifiedValidationResultChangedMessage()
    {
    }

    /// <summary>
    /// Called only from OnBeforeOuterCommit with auto validation on; expected to fill
    /// ValidationResult, whose HasErrors decides the Exception mode throw.
    /// </summary>
    protected virtual void ValidateDataContext(IDataTransactionScope scope)
    {
    }

    #region Scoped objects

    // Each outer transaction scope has the tracker to detect changes inside its scope only.
    // The tracker is initialized after the scope initialization and disposed after the scope has ended.
    private void InitializeScopeDataStateTracker(IDataTransactionScope scope)
    {
      // The scoped state tracker has same registered source as the global tracker.
      var scopeTracker = new ObjectStateTracker();
      scopeTracker.RegisterSource(DataContextTracker);
      scope.Items.Add(ScopeItemNameScopeDataStateTracker, scopeTracker);
    }

    private void InitializeScopeValidationStateTracker(IDataTransactionScope scope)
    {
      // The scoped state tracker has same registered source as the global tracker.
      var scopeTracker = new ObjectStateTracker();
      scopeTracker.RegisterSource(ValidationResultTracker);
      scope.Items.Add(ScopeItemNameScopeValidationStateTracker, scopeTracker);
    }

    /// <summary>
    /// Both dispose helpers tolerate a missing tracker, since the data and validation trackers are
    /// created only under the conditions in OnAfterInit.
    /// </summary>
    private void DisposeScopeDataStateTracker(IDataTransactionScope scope)
    {
      var scopeTracker = GetScopeDataStateTracker(scope);
      scopeTracker?.Dispose();
    }

    private void DisposeScopeValidationStateTracker(IDataTransactionScope scope)
    {
      var scopeTracker = GetScopeValidationStateTracker(scope);
      scopeTracker?.Dispose();
    }

    /// <summary>
    /// All four getters look in the outer scope's Items; a missing key or a value of another type
    /// gives null.
    /// </summary>
    protected ObjectStateTracker GetScopeDataStateTracker(IDataTransactionScope scope)
    {
      object value;
      return scope.GetOuterScope().Items.TryGetValue(ScopeItemNameScopeDataStateTracker, out value) ? value as ObjectStateTracker : null;
    }

    protected IEnumerable<IMessage> GetScopeDataChangeMessages(IDataTransactionScope scope)
    {
      object value;
      return scope.GetOuterScope().Items.TryGetValue(ScopeItemNameDataChangeMessages, out value) ? value as IEnumerable<IMessage> : null;
    }

    protected ObjectStateTracker GetScopeValidationStateTracker(IDataTransactionScope scope)
    {
      object value;
      return scope.GetOuterScope().Items.TryGetValue(ScopeItemNameScopeValidationStateTracker, out value) ? value as ObjectStateTracker : null;
    }

    protected IEnumerable<IMessage> GetScopeValidationChangeMessages(IDataTransactionScope scope)
    {
      object value;
      return scope.GetOuterScope().Items.TryGetValue(ScopeItemNameValidationChangeMessages, out value) ? value as IEnumerable<IMessage> : null;
    }

    #endregion

    #region Messaging support
    /// <summary>
    /// Receives the outer scope's tracker; whatever a subclass adds to the list is stored in the
    /// scope and sent according to NotificationMode.
    /// </summary>
    protected virtual void CollectDataChangeMessages(ObjectStateTracker dataStateTracker, List<IMessage> dataChangeMessages)
    {
    }

    /// <summary>
    /// The modified keys of the Annotations dictionary are cast to ValidationAnnotation, and one
    /// message is built for each annotation with a non-null Target. Example: changed annotations
    /// with targets X and null yield one message for X.
    /// </summary>
    protected virtual void CollectValidationChangeMessages(ObjectStateTracker validationStateTracker, List<IMessage> validationChangeMessages)
    {
      var annotationsChanges = validationStateTracker.GetState(ValidationResult.Annotations);
      if (annotationsChanges != null && annotationsChanges.IsDictionaryModified)
      {
        foreach (var annotationTarget in annotationsChanges.GetModifiedDictionaryKeys().Cast<ValidationAnnotation>().Where(a => a.Target != null).Select(a => a.Target))
        {
          validationChangeMessages.Add(new ValidationResultChangedMessage(this, DataContext, annotationTarget));
        }
      }
    }

    #endregion

    #endregion

    #region IDebugInfo implementation

    /// <summary>
    /// Example: type Foo with runtime id 7 gives "Foo:7".
    /// </summary>
    string IDebugInfo.Name => $"{GetType().Name}:{runtimeId}";

    /// <summary>
    /// The debug data exposes HasChanges.
    /// </summary>
    DebugData IDebugInfo.DebugData => this.CreateObjectDebugData(x => x.HasChanges);

    #endregion
  }
}
