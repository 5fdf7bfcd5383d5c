/*
 * Keeps a value at a property path on one object in step with a value at a path on another, in
 * either or both directions. For each direction it builds an ObjectGraphTracker on the watched
 * side, and that tracker's NewStateDiff event triggers a sync method that copies the value across.
 * Both directions share one cached value, so a write in one direction that comes back through the
 * other tracker is recognised and not written again. Objects and trackers are held only by weak
 * references, and Dispose stops both trackers.
 */
using System;
using System.Linq.Expressions;
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Infrastructure.Data
{
    public class Binding : IDisposable
    {
        /// <summary>
        /// Each sync method checks that its weak reference still resolves before using it; if it
        /// doesn't, the update is skipped without error.
        /// </summary>
        private readonly WeakReference<object> sourceReference;
        private readonly string sourcePath;
        private readonly WeakReference<ObjectGraphTracker> sourceTrackerReference;
        private readonly WeakReference<object> targetReference;
        private readonly string targetPath;
        private readonly WeakReference<ObjectGraphTracker> targetTrackerReference;
        /// <summary>
        /// Last value copied in either direction. In TwoWay mode, setting the target to 7 raises
        /// the target tracker's diff, but 7 already equals this cache, so nothing is written back
        /// to the source.
        /// </summary>
        private object value;

        /// <summary>
        /// Path strings are turned into lambdas using the runtime types of source and target, so a
        /// null source or target throws before any tracking starts.
        /// </summary>
        public Binding(object source, string sourcePropertyPath, object target, string targetPropertyPath, BindingMode mode = BindingMode.OneWay)
            : this(source, source.GetType().PathToLambda(sourcePropertyPath), target, target.GetType().PathToLambda(targetPropertyPath), mode) { }

        protected Binding(object source, LambdaExpression sourcePropertyAccessor, object target, LambdaExpression targetPropertyAccessor, BindingMode mode = BindingMode.OneWay)
        {
            sourceReference = new WeakReference<object>(source);
            sourcePath = sourcePropertyAccessor.PathFromLambda();
            targetReference = new WeakReference<object>(target);
            targetPath = targetPropertyAccessor.PathFromLambda();

            if (mode == BindingMode.OneWay || mode == BindingMode.TwoWay)
            {
                var stateTracker = new ObjectGraphTracker();
                stateTracker.RegisterRootObject(source, sourcePropertyAccessor);
                stateTracker.NewStateDiff += (s, e) => SyncSourceToTarget();
                sourceTrackerReference = new WeakReference<ObjectGraphTracker>(stateTracker);

                // The cache starts from the target's current value, so the first sync writes only
                // if they differ: target 5 and source 5 means no write, while source 7 sets the
                // target to 7.
                value = target.GetPropertyPathValue(targetPath);
                SyncSourceToTarget();
            }

            if (mode == BindingMode.OneWayToSource || mode == BindingMode.TwoWay)
            {
                var stateTracker = new ObjectGraphTracker();
                stateTracker.RegisterRootObject(target, targetPropertyAccessor);
                stateTracker.NewStateDiff += (s, e) => SyncTargetToSource();
                targetTrackerReference = new WeakReference<ObjectGraphTracker>(stateTracker);

                // In TwoWay mode only the source-to-target sync runs at construction, so the
                // source's value wins at start.
                if (mode == BindingMode.OneWayToSource)
                {
                    value = source.GetPropertyPathValue(sourcePath);
                    SyncTargetToSource();
                }
            }
        }

        public void Dispose()
        {
            ObjectGraphTracker stateTracker;
            if (sourceTrackerReference != null && sourceTrackerReference.TryGetTarget(out stateTracker) && stateTracker != null)
            {
                // The reference is cleared before disposing, so any later event finds no tracker
                // and its sync method returns.
                sourceTrackerReference.SetTarget(null);
                stateTracker.Dispose();
            }
            if (targetTrackerReference != null && targetTrackerReference.TryGetTarget(out stateTracker) && stateTracker != null)
            {
                targetTrackerReference.SetTarget(null);
                stateTracker.Dispose();
            }
        }

        private void SyncSourceToTarget()
        {
            try
            {
                ObjectGraphTracker stateTracker;
                if (!this.sourceTrackerReference.TryGetTarget(out stateTracker) || stateTracker == null)
                    return;

                var newValue = stateTracker.GetFirstRootPathValue();
                if (!Object.Equals(this.value, newValue))
                {
                    // The cache is updated before the write, so if the write throws, the same
                    // value is not tried again until it changes.
                    this.value = newValue;
                    object target;
                    if (this.targetReference.TryGetTarget(out target) && target != null)
                        target.SetPropertyPathValue(this.targetPath, this.value);
                }
            }
            catch (Exception) { }
        }

        private void SyncTargetToSource()
        {
            try {
                ObjectGraphTracker stateTracker;
                if (!this.targetTrackerReference.TryGetTarget(out stateTracker) || stateTracker == null)
                    return;

                var newValue = stateTracker.GetFirstRootPathValue();
                if (!Object.Equals(this.value, newValue))
                {
                    this.value = newValue;
                    object source;
                    if (this.sourceReference.TryGetTarget(out source) && source != null)
                        source.SetPropertyPathValue(this.sourcePath, this.value);
                }
            }
            catch (Exception) { }
        }
    }

    /// <summary>
    /// The typed expressions force both paths to share TValue at compile time.
    /// </summary>
    public class Binding<TSource, TTarget, TValue> : Binding
    {
        public Binding(TSource source, Expression<Func<TSource, TValue>> sourcePropertyAccessor, TTarget target, Expression<Func<TTarget, TValue>> targetPropertyAccessor, BindingMode mode = BindingMode.OneWay)
            : base(source, sourcePropertyAccessor, target, targetPropertyAccessor, mode) { }
    }
}
