/*
 * Builds an ObjectGraphTracker from a root and lambda paths and registers it as a source of the
 * base ObjectStateTracker; Dispose disposes the base first, then the graph tracker.
 */
using System;
using System.Linq.Expressions;

namespace Melnotro.Infrastructure.Data
{
    public class ObjectGraphStateTracker<T>
        : ObjectStateTracker
    {
        private readonly ObjectGraphTracker graphTracker;

        public ObjectGraphStateTracker(T root, params Expression<Func<T, object>>[] pathsToTrack)
        {
            graphTracker = ObjectGraphTracker.Create(root, pathsToTrack);
            RegisterSource(graphTracker);
        }

        public override void Dispose()
        {
            base.Dispose();
            this.graphTracker.Dispose();
        }
    }
}
