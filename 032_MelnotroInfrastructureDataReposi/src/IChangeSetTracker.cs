/*
 * Declares a tracker that attaches objects, records additions and removals singly or in batches,
 * reports changes and affected objects, and fills a given change set with entries built by a
 * caller-supplied factory. It also exposes its transaction manager and change-set id provider.
 */
using System.Collections;
using System.Collections.Generic;
using Melnotro.Infrastructure.Transactions;

namespace Melnotro.Infrastructure.Data.Repositories
{
    public interface IChangeSetTracker
    {
        IDataTransactionManager TransactionManager { get; }
        IChangeSetIdProvider ChangeSetIdProvider { get; }

        void Attach(object data);

        void AttachMany(IEnumerable data);

        bool Add(object data);

        void AddMany(IEnumerable data);
        void Remove(object data);
        void RemoveMany(IEnumerable data);

        bool HasChanges();

        IEnumerable<IObjectState> GetAffectedObjects();

        IEnumerable<T> GetAffectedObjects<T>();

        void CreateChangeSetEntries(
            IChangeSet changeSet,
            System.Func<IChangeSet, IChangeSetEntry> entryFactory);
    }
}
