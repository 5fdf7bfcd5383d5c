/*
 * Compares two snapshots of an operation's entity graph, each mapping a top-level entity to the
 * set of objects included with it, and classifies entities, per-entity includes and all objects as
 * added, deleted or kept. Callers register every entity before the operation and again after it,
 * then query; TrackChanges forwards added and deleted objects to an optional change-set tracker.
 * Equality is the objects' own, through dictionary keys and hash sets, so an instance counts as
 * the same object only if it compares equal.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Infrastructure.Data.Repositories
{
    public class RepositoryOperationEntitiesTracker : IRepositoryOperationEntitiesTracker
    {
        private readonly IChangeSetTracker changeSetTracker;
        /// <summary>
        /// Registering an entity again replaces its earlier include set rather than merging with
        /// it.
        /// </summary>
        private readonly Dictionary<object, HashSet<object>> includesBefore = new Dictionary<object, HashSet<object>>();
        private readonly Dictionary<object, HashSet<object>> includesAfter = new Dictionary<object, HashSet<object>>();

        /// <summary>
        /// Without a change-set tracker, the registration and TrackChanges calls only fill and read
        /// the two dictionaries.
        /// </summary>
        public RepositoryOperationEntitiesTracker()
        {
        }

        public RepositoryOperationEntitiesTracker(IChangeSetTracker changeSetTracker)
        {
            this.changeSetTracker = changeSetTracker;
        }

        public void RegisterEntitiesBefore(object data, IEnumerable<object> includes)
        {
            includesBefore[data] = new HashSet<object>(includes);

            // Only the before snapshot is attached, since objects that exist before the operation
            // are the ones the change-set tracker must already know.
            changeSetTracker?.Attach(data);
            changeSetTracker?.AttachMany(includes);
        }

        public void RegisterEntitiesAfter(object data, IEnumerable<object> includes)
        {
            includesAfter[data] = new HashSet<object>(includes);
        }

        /// <summary>
        /// Has to run after both registrations, because it compares the before and after snapshots
        /// at the moment it is called.
        /// </summary>
        public void TrackChanges()
        {
            if (changeSetTracker != null)
            {
                changeSetTracker.AddMany(this.GetAddedObjects());
                changeSetTracker.RemoveMany(this.GetDeletedObjects());
            }
        }

        /// <summary>
        /// Except is deferred, so the entity queries read the dictionaries when enumerated, not
        /// when called.
        /// </summary>
        public IEnumerable<object> GetAddedEntites()
        {
            return this.includesAfter.Keys.Except(this.includesBefore.Keys);
        }

        public IEnumerable<object> GetAddedIncludes(object entity)
        {
            var includesBeforeEntity = this.includesBefore.GetOrDefault(entity);
            var includesAfterEntity = this.includesAfter.GetOrDefault(entity) ?? new HashSet<object>();
            // With no before entry, every after include counts as added; with before {a, b} and
            // after {b, c}, the result is {c}.
            return includesBeforeEntity == null ? includesAfterEntity : includesAfterEntity.Except(includesBeforeEntity);
        }

        public IEnumerable<object> GetDeletedEntities()
        {
            return this.includesBefore.Keys.Except(this.includesAfter.Keys);
        }

        public IEnumerable<object> GetDeletedIncludes(object entity)
        {
            var includesBeforeEntity = this.includesBefore.GetOrDefault(entity) ?? new HashSet<object>();
            var includesAfterEntity = this.includesAfter.GetOrDefault(entity);
            // Mirrors GetAddedIncludes: with before {a, b} and after {b, c}, the result is {a}.
            return includesAfterEntity == null ? includesBeforeEntity : includesBeforeEntity.Except(includesAfterEntity);
        }

        public IEnumerable<object> GetSameOrModifiedEntities()
        {
            return this.includesAfter.Keys.Intersect(this.includesBefore.Keys);
        }

        public IEnumerable<object> GetSameOrModifiedIncludes(object entity)
        {
            var includesBeforeEntity = this.includesBefore.GetOrDefault(entity) ?? new HashSet<object>();
            var includesAfterEntity = this.includesAfter.GetOrDefault(entity) ?? new HashSet<object>();
            // With before {a, b} and after {b, c}, this gives {b}.
            return includesAfterEntity.Intersect(includesBeforeEntity);
        }

        /// <summary>
        /// Works over all objects regardless of which entity includes them, so an object that moves
        /// from one entity's includes to another's counts as kept, not as added and deleted. Both
        /// unions are built when the method is called, so this is a snapshot.
        /// </summary>
        public IEnumerable<object> GetAddedObjects()
        {
            return this.GetAllObjectsAfter().Except(this.GetAllObjectsBefore());
        }

        public IEnumerable<object> GetDeletedObjects()
        {
            return this.GetAllObjectsBefore().Except(this.GetAllObjectsAfter());
        }

        public IEnumerable<object> GetSameOrModifiedObjects()
        {
            return this.GetAllObjectsAfter().Intersect(this.GetAllObjectsBefore());
        }

        private HashSet<object> GetAllObjectsBefore()
        {
            var allObjects = new HashSet<object>(this.includesBefore.Keys);
            allObjects.UnionWith(this.includesBefore.Values.SelectMany(x => x));
            return allObjects;
        }

        private HashSet<object> GetAllObjectsAfter()
        {
            var allObjects = new HashSet<object>(this.includesAfter.Keys);
            allObjects.UnionWith(this.includesAfter.Values.SelectMany(x => x));
            return allObjects;
        }
    }
}
