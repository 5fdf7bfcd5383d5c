/*
 * Declares a tracker that takes before and after registrations of entities with their includes,
 * then answers which entities, includes and objects were added, deleted or kept. TrackChanges
 * reports the result onward.
 */
using System.Collections.Generic;

namespace Melnotro.Infrastructure.Data.Repositories
{
    public interface IRepositoryOperationEntitiesTracker
    {
        void RegisterEntitiesBefore(object data, IEnumerable<object> includes);
        void RegisterEntitiesAfter(object data, IEnumerable<object> includes);

        void TrackChanges();

        IEnumerable<object> GetAddedEntites();
        IEnumerable<object> GetAddedIncludes(object entity);
        IEnumerable<object> GetDeletedEntities();
        IEnumerable<object> GetDeletedIncludes(object entity);
        IEnumerable<object> GetSameOrModifiedEntities();
        IEnumerable<object> GetSameOrModifiedIncludes(object entity);
        
        IEnumerable<object> GetAddedObjects();
        IEnumerable<object> GetDeletedObjects();
        IEnumerable<object> GetSameOrModifiedObjects();        
    }
}
