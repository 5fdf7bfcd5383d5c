/*
 * Tracks changes to objects of the serializer's supported types and turns them into change-set
 * entries. Each supported type gets its own observable collection, registered as a root with the
 * object graph tracker. The state tracker listens to the graph tracker and reports objects as
 * added, removed or property-modified. Attach and AttachMany load existing objects inside a
 * suppress scope, so they are not reported as changes, and keep a snapshot of each object's id and
 * serialized form. CreateChangeSetEntries later walks the affected states and fills entries made
 * by a caller-supplied factory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Serialization;
using Melnotro.Infrastructure.Transactions;

namespace Melnotro.Infrastructure.Data.Repositories
{
    public class ChangeSetTracker : IChangeSetTracker
    {
        /// <summary>
        /// Each item is its own key, so a given object is held at most once per type collection.
        /// </summary>
        class DataCollection : ObservableHashedCollection<object, object>
        {
            public DataCollection()
                : base(x => x)
            {
            }
        }

        readonly IChangeSetSerializer changeSetSerializer;

        readonly NestedScopeManager<NestedScope> suppressTrackingScopeManager;
        public IDataTransactionManager TransactionManager { get; }
        readonly Dictionary<Type, DataCollection> dataCollections = new Dictionary<Type, DataCollection>();
        readonly ObjectGraphTracker graphTracker = new ObjectGraphTracker();
        readonly ObjectStateTracker stateTracker = new ObjectStateTracker();
        /// <summary>
        /// Snapshots taken at attach time, keyed by the object: its id string and serialized DTO.
        /// Only Deleted entries read them.
        /// </summary>
        readonly Dictionary<object, Tuple<string, SObjectDto>> originalObjects = new Dictionary<object, Tuple<string, SObjectDto>>();
        public IChangeSetIdProvider ChangeSetIdProvider { get; }

        public ChangeSetTracker(IChangeSetIdProvider changeSetIdProvider, IChangeSetSerializer changeSetSerializer)
        {
            this.changeSetSerializer = changeSetSerializer;
            this.ChangeSetIdProvider = changeSetIdProvider;

            // Every type the serializer supports gets a collection; because RegisterDataType
            // throws on a repeat, SupportedTypes must contain no duplicates for construction to
            // succeed.
            foreach (var t in this.changeSetSerializer.SupportedTypes)
            {
                RegisterDataType(t);
            }

            // Only the outermost transaction scope registers the graph tracker as a reversible
            // operation source; nested scopes add nothing.
            TransactionManager = new DataTransactionManager(
                onAfterInit: scope => { if (scope.IsOuter) scope.RegisterReversibleOperationSource(graphTracker); },
                onAfterEnd: scope => { }
            );

            stateTracker = new ObjectStateTracker();
            // The state tracker starts out connected, so changes are reported by default until a
            // suppress scope opens.
            stateTracker.RegisterSource(graphTracker);

            // Tracking is off while the outermost suppress scope is open and back on when it ends.
            suppressTrackingScopeManager = new NestedScopeManager<NestedScope>(
                outerScopeEnterAction: scope => { stateTracker.UnregisterSource(graphTracker); },
                outerScopeExitAction: scope => { stateTracker.RegisterSource(graphTracker); }
            );
        }

        public void RegisterDataType(Type dataType)
        {
            if (dataCollections.ContainsKey(dataType))
            {
                throw new Exception($"Data type {dataType} already registered");
            }

            var col = new DataCollection();
            dataCollections.Add(dataType, col);
            // The collection becomes a graph root, with a path that selects its items, so the
            // graph tracker follows the objects it holds.
            graphTracker.RegisterRootObject(col, new LambdaExpression[]
            {
                (Expression<Func<ObservableHashedCollection<string, object>, object>>)(x => x.Select(item => item))
            });
        }

        public void Attach(object data)
        {
            // Running inside a suppress scope keeps loaded objects from being reported as
            // additions.
            using (BeginSuppressChangeTrackingScope())
            {
                // A snapshot is taken only when Add returns true; an object of an unregistered
                // type returns false and gets no snapshot.
                if (Add(data))
                {
                    originalObjects[data] = new Tuple<string, SObjectDto>(
                        changeSetSerializer.ObjectIdToString(data),
                        changeSetSerializer.Serialize(data));
                }
            }
        }

        public void AttachMany(IEnumerable data)
        {
            using (BeginSuppressChangeTrackingScope())
            {
                foreach (var obj in data)
                {
                    if (Add(obj))
                    {
                        originalObjects[obj] = new Tuple<string, SObjectDto>(
                            changeSetSerializer.ObjectIdToString(obj),
                            changeSetSerializer.Serialize(obj));
                    }
                }
            }
        }

        public bool Add(object data)
        {
            // The lookup uses the exact runtime type, so an instance of a subclass of a registered
            // type is ignored.
            var type = data.GetType();
            if (!dataCollections.TryGetValue(type, out var col))
            {
                return false;
            }

            return !col.AddOrReplace(data);
        }

        /// <summary>
        /// Unlike AttachMany, this runs without suppression and takes no snapshots, and it discards
        /// each Add result.
        /// </summary>
        public void AddMany(IEnumerable data)
        {
            foreach (var obj in data)
            {
                Add(obj);
            }
        }

        public void Remove(object data)
        {
            var type = data.GetType();
            if (!dataCollections.TryGetValue(type, out var col))
            {
                // Objects of unregistered types are skipped silently, as in Add.
                return;
            }

            col.Remove(data);
        }

        public void RemoveMany(IEnumerable data)
        {
            foreach (var obj in data)
            {
                Remove(obj);
            }
        }

        public bool HasChanges()
        {
            return stateTracker.HasAffectedObjects();
        }

        public IEnumerable<IObjectState> GetAffectedObjects()
        {
            return stateTracker.GetAffectedObjects();
        }

        public IEnumerable<T> GetAffectedObjects<T>()
        {
            return stateTracker.GetAffectedObjects<T>();
        }

        public void CreateChangeSetEntries(IChangeSet changeSet, Func<IChangeSet, IChangeSetEntry> entryFactory)
        {
            foreach (var objState in stateTracker.GetAffectedObjects())
            {
                CreateChangeSetEntries(changeSet, objState, entryFactory);
            }
        }

        void CreateChangeSetEntries(IChangeSet changeSet, IObjectState objState, Func<IChangeSet, IChangeSetEntry> entryFactory)
        {
            // A state whose target is null or of a type the serializer doesn't support produces no
            // entry.
            if (objState.Target == null || !changeSetSerializer.SupportedTypes.Contains(objState.Target.GetType()))
            {
                return;
            }

            if (objState.IsAdded)
            {
                var addedObj = changeSetSerializer.Serialize(objState.Target);
                var entry = entryFactory(changeSet);
                // The Id is one more than the entry count read after entryFactory has run; the
                // other two branches compute it the same way.
                entry.Id = changeSet.Entries.Count() + 1;
                entry.Kind = ChangeSetEntryKind.Added;
                entry.ObjType = addedObj.SType;
                entry.ObjId = changeSetSerializer.ObjectIdToString(objState.Target);
                entry.NewValue = addedObj;
                return;
            }

            if (objState.IsRemoved)
            {
                // Deleted entries use the attach-time snapshot, not the current object, for the id
                // and old value; the indexer throws KeyNotFoundException for a removed object that
                // was never attached.
                var originalObject = originalObjects[objState.Target];
                var deletedObj = originalObject.Item2;
                var entry = entryFactory(changeSet);
                entry.Id = changeSet.Entries.Count() + 1;
                entry.Kind = ChangeSetEntryKind.Deleted;
                entry.ObjType = deletedObj.SType;
                entry.ObjId = originalObject.Item1;
                entry.OldValue = deletedObj;
                return;
            }

            if (objState.IsPropertiesModified)
            {
                // One entry is made per modified property. The old value comes from the state
                // tracker and the new value from the live property, each serialized on its own.
                // ObjType comes from TypeToString here, whereas Added and Deleted take it from the
                // DTO's SType.
                foreach (var prop in objState.GetModifiedProperties())
                {
                    var oldVal = objState.GetOriginalProperty(prop);
                    var newVal = objState.Target.GetPropertyValue(prop);
                    var oldDto = changeSetSerializer.Serialize(oldVal);
                    var newDto = changeSetSerializer.Serialize(newVal);
                    var entry = entryFactory(changeSet);
                    entry.Id = changeSet.Entries.Count() + 1;
                    entry.Kind = ChangeSetEntryKind.PropModified;
                    entry.ObjType = changeSetSerializer.TypeToString(objState.Target.GetType());
                    entry.ObjId = changeSetSerializer.ObjectIdToString(objState.Target);
                    entry.PropertyName = prop;
                    entry.OldValue = oldDto;
                    entry.NewValue = newDto;
                }
            }
        }

        /// <summary>
        /// Scopes nest; tracking resumes only when the outermost scope is disposed.
        /// </summary>
        IDisposable BeginSuppressChangeTrackingScope()
        {
            return suppressTrackingScopeManager.NewScope(null);
        }
    }
}
