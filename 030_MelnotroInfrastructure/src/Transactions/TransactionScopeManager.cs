/*
 * Creates DataTransactionScope instances and, when an external transaction id is given, keeps one
 * shared local scope per id so that repeated calls with that id join the same underlying
 * transaction. Two dictionaries, guarded by one lock, map the external id to its local scope and
 * the local scope's Id back to the external id. CreateScope always returns a new scope, nested
 * under the mapped local scope, else the given parent scope, else the given parent transaction. A
 * mapped local scope stays registered until ExternalCommited or ExternalAborted completes or
 * aborts it, disposes it and removes both map entries.
 */
using System;
using System.Collections.Generic;
using System.Transactions;

namespace Melnotro.Infrastructure.Transactions
{
  /// <summary>
  /// Creation and management of transaction scopes.
  /// </summary>
  public static class TransactionScopeManager
  {
    #region Local transaction management

    #region Fields
    /// <summary>
    /// Guards both maps; every read and write of them takes this lock.
    /// </summary>
    private static readonly object mapLock = new object();
    /// <summary>
    /// External transaction id to the outer local scope created for it by the first CreateScope
    /// call with that id.
    /// </summary>
    private static readonly Dictionary<string, DataTransactionScope> externalToLocalTransactionMap = new Dictionary<string, DataTransactionScope>();
    /// <summary>
    /// Reverse of the map above, keyed by the local scope's Id; GetGlobalTransactionId reads it.
    /// </summary>
    private static readonly Dictionary<Guid, string> localToExternalTransactionMap = new Dictionary<Guid, string>();
    #endregion
    #region Methods

    /// <summary>
    /// With an external id, the first call creates and registers the outer local scope and returns
    /// a child of it; later calls with the same id find it and only create another child. A missing
    /// transactionManager is replaced by a DataTransactionManager built with all-null arguments,
    /// that is, without callbacks.
    /// </summary>
    public static IDataTransactionScope CreateScope(IDataTransactionManager transactionManager = null, IDataTransactionScope parentTransactionScope = null, Transaction parentTransaction = null, object context = null, 
      TransactionScopeOption transactionScopeOption = TransactionScopeOption.Required, IsolationLevel isolationLevel = IsolationLevel.ReadCommitted, TimeSpan? scopeTimeout = null, 
      string externalTransactionId = null, bool setAmbientTransaction = false)
    {
      IDataTransactionScope result = null;
      // Set only when this call created and registered the local scope, so a failure undoes just
      // that registration and never a scope created by an earlier call.
      var outerLevelScope = false;
      DataTransactionScope localScope = null;
      try
      {
        if (!string.IsNullOrEmpty(externalTransactionId))
        {
          localScope = GetLocalScope(externalTransactionId);
          if (localScope == null)
          {
            localScope = new DataTransactionScope(transactionManager ?? new DataTransactionManager(null, null, null, null, null, null, null, null), parentTransaction, context, transactionScopeOption, isolationLevel, scopeTimeout, setAmbientTransaction);
            lock (mapLock)
            {
              externalToLocalTransactionMap[externalTransactionId] = localScope;
              localToExternalTransactionMap[localScope.Id] = externalTransactionId;
            }

            outerLevelScope = true;
          }
        }
        // Example: id "A" already mapped makes that scope the parent; no id and no parent scope
        // leaves result null, and the new scope then uses parentTransaction, which may itself be
        // null.
        result = localScope ?? parentTransactionScope;
        result = new DataTransactionScope(transactionManager ?? new DataTransactionManager(null, null, null, null, null, null, null, null), result?.Transaction ?? parentTransaction, context, transactionScopeOption, isolationLevel, scopeTimeout, setAmbientTransaction);
      }
      catch
      {
        if (outerLevelScope)
        {
          DisposeLocalScope(externalTransactionId, localScope);
        }

        // Rethrows the original exception after any cleanup.
        throw;
      }

      return result;
    }

    public static Transaction GetAmbientTransaction()
    {
      return DataTransactionScope.GetAmbientTransaction();
    }

    public static IDataTransactionScope GetAmbientScope()
    {
      return DataTransactionScope.GetAmbientScope();
    }

    /// <summary>
    /// Walks to the top-level scope so that every nested scope reports the same id: the mapped
    /// external id, or the top-level scope's Guid as text when none is mapped.
    /// </summary>
    public static string GetGlobalTransactionId(this IDataTransactionScope scope)
    {
      var outerScope = scope.GetTopLevelScope();
      string externalTransactionId;
      lock (mapLock)
      {
        localToExternalTransactionMap.TryGetValue(outerScope.Id, out externalTransactionId);
      }

      if (string.IsNullOrEmpty(externalTransactionId))
      {
        return outerScope.Id.ToString();
      }

      return externalTransactionId;
    }

    private static DataTransactionScope GetLocalScope(string externalTransactionId)
    {
      lock (mapLock)
      {
        DataTransactionScope scope;
        externalToLocalTransactionMap.TryGetValue(externalTransactionId, out scope);
        return scope;
      }
    }

    /// <summary>
    /// Dispose runs first; the finally removes both map entries even if Dispose throws, so the id
    /// can no longer resolve to this scope.
    /// </summary>
    private static void DisposeLocalScope(string externalTransactionId, DataTransactionScope localScope)
    {
      try
      {
        localScope.Dispose();
      }
      finally
      {
        lock (mapLock)
        {
          externalToLocalTransactionMap.Remove(externalTransactionId);
          localToExternalTransactionMap.Remove(localScope.Id);
        }
      }
    }

    #region Local transaction support for external transaction mananger (e.g. Lifereay)
    // Used for external transaction mangers (e.g. Liferay) which don't call the normal transaction
    // scope methods. 
    public static bool ExternalCommited(string externalTransactionId)
    {
      // Returns false and does nothing when no local scope is mapped to the id; otherwise
      // completes the scope and then always disposes and unregisters it, even if Complete throws.
      var scope = GetLocalScope(externalTransactionId);
      if (scope != null)
      {
        try
        {
          scope.Complete();
        }
        finally
        {
          DisposeLocalScope(externalTransactionId, scope);
        }
      }

      return scope != null;
    }

    public static bool ExternalAborted(string externalTransactionId, Exception exception)
    {
      // Same flow as the commit path, but aborts the scope with the given exception before
      // disposal.
      var scope = GetLocalScope(externalTransactionId);
      if (scope != null)
      {
        try
        {
          scope.Abort(exception);
        }
        finally
        {
          DisposeLocalScope(externalTransactionId, scope);
        }
      }

      return scope != null;
    }

    #endregion

    #endregion
    #endregion
  }
}
