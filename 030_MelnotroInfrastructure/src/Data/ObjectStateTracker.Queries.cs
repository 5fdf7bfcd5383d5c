using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Infrastructure.Data
{
    /// <summary>
    /// Typed queries over the affected objects, by the state they are in.
    /// </summary>
    public partial class ObjectStateTracker
    {
        /// <summary>
        /// The affected objects of type T whose state matches the predicate.
        /// </summary>
        public IEnumerable<T> GetObjectsInState<T>(Func<IObjectState, bool> predicate)
        {
            return GetStates<T>().Where(predicate).Select(s => s.Target).OfType<T>().ToList();
        }

        public IEnumerable<T> GetRemovedObjects<T>() => GetObjectsInState<T>(s => s.IsRemoved);

        public IEnumerable<T> GetModifiedObjects<T>() => GetObjectsInState<T>(s => s.IsModified);

        /// <summary>
        /// The affected objects of type T that are still present (added or modified, not removed).
        /// </summary>
        public IEnumerable<T> GetAffectedNotRemovedObjects<T>() => GetObjectsInState<T>(s => !s.IsRemoved);
    }
}
