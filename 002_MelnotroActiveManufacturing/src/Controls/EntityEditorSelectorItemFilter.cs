/*
 * Keeps FilteredSource equal to the items of a source sequence that pass an optional predicate and
 * every configured selector item filter. Each filter becomes a FilterContext, which compares a
 * property path on the item with a filter value using a trigger operator. The filter value is
 * either fixed or tracked from a binding path on the binding context, and any change to it re-runs
 * the whole filtering. A source that raises collection change notifications also triggers
 * re-filtering until Dispose detaches the handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data;
using Melnotro.Infrastructure.Data.Triggers;
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.ActiveManufacturing.Controls
{
    public class EntityEditorSelectorItemFilter<T> : IDisposable
    {
        private readonly IEnumerable<T> itemsSource;
        private readonly List<FilterContext> filterContexts;
        private readonly Func<T, bool> predicate;

        public ObservableList<T> FilteredSource { get; } = new ObservableList<T>();

        public EntityEditorSelectorItemFilter(IEnumerable<T> itemsSource, IReadOnlyList<IAmfUISelectorItemFilter> amfUISelectorItemFilters, object bindingContext, Func<T, bool> predicate = null)
        {
            this.itemsSource = itemsSource;
            this.predicate = predicate;

            if (itemsSource is INotifyCollectionChanged incc)
            {
                incc.CollectionChanged += ItemsSource_CollectionChanged;
            }

            // A null filter list yields no contexts, so only the predicate applies.
            filterContexts = amfUISelectorItemFilters?.Select(x => new FilterContext(this, x, bindingContext)).ToList() ?? new List<FilterContext>();
            // Runs once more with every context in place, because any filtering during the context
            // constructors ran before filterContexts was assigned.
            UpdateItems();
        }

        public void Dispose()
        {
            if (itemsSource is INotifyCollectionChanged incc)
            {
                incc.CollectionChanged -= ItemsSource_CollectionChanged;
            }
        }

        private void ItemsSource_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            UpdateItems();
        }

        /// <summary>
        /// True only while UpdateItems is synchronizing FilteredSource; the finally block resets it
        /// even if synchronization throws.
        /// </summary>
        public bool IsUpdatingItems { get; private set; }

        public void UpdateItems()
        {
            IsUpdatingItems = true;

            try
            {
                FilteredSource.SynchronizeWith(itemsSource.Where(x => EvaluateFilter(x)));
            }
            finally
            {
                IsUpdatingItems = false;
            }
        }

        private bool EvaluateFilter(T x)
        {
            // A false from the predicate rejects the item; a null predicate passes every item.
            if (predicate?.Invoke(x) == false)
            {
                return false;
            }

            // This is reached during construction. A context whose initial FilterValue is not null
            // calls UpdateItems before filterContexts is assigned, so at that point every item
            // that passes the predicate is kept.
            if (filterContexts == null)
            {
                return true;
            }

            // Every context must pass; with an empty list, every item passes.
            return filterContexts.All(f => f.Evaluate(x));
        }

        private class FilterContext
        {
            private readonly EntityEditorSelectorItemFilter<T> filter;
            private readonly string itemProperty;
            private readonly DataTriggerConditionOperator conditionOperator;
            /// <summary>
            /// The tracker is held only weakly here, so UpdateFilterValue checks that it still
            /// exists before reading from it.
            /// </summary>
            private readonly WeakReference<ObjectGraphTracker> bindingTrackerReference;
            private object filterValue;
            private object prevValue;
            /// <summary>
            /// A one-entry cache: the last item value and its result. It is cleared whenever the
            /// filter value changes.
            /// </summary>
            private bool? prevEvaluated;

            public FilterContext(EntityEditorSelectorItemFilter<T> filter, IAmfUISelectorItemFilter filterData, object bindingContext)
            {
                this.filter = filter;
                itemProperty = filterData.ItemProperty;
                conditionOperator = TriggerHelper.GetDataTriggerOperator(filterData.Operator);
                // Setting through the property re-filters at once when the value differs from
                // null, even though the owner's context list is not built yet.
                FilterValue = filterData.FilterValue;

                if (!string.IsNullOrEmpty(filterData?.FilterValueBinding))
                {
                    var newTracker = new ObjectGraphTracker();
                    // The binding path is turned into a lambda over the binding context's runtime
                    // type. Each state change the tracker reports updates the filter value.
                    var pathExpression = bindingContext.GetType().PathToLambda(filterData.FilterValueBinding);
                    newTracker.RegisterRootObject(bindingContext, pathExpression);
                    bindingTrackerReference = new WeakReference<ObjectGraphTracker>(newTracker);
                    newTracker.NewStateDiff += (s, e) => UpdateFilterValue();
                    UpdateFilterValue();
                }
            }

            public object FilterValue
            {
                get => filterValue;
                private set
                {
                    // An equal value changes nothing, which avoids a full re-filter.
                    if (object.Equals(filterValue, value))
                    {
                        return;
                    }

                    filterValue = value;
                    prevEvaluated = null;
                    filter.UpdateItems();
                }
            }

            public bool Evaluate(T x)
            {
                // A context with no item property passes every item.
                if (string.IsNullOrEmpty(itemProperty))
                {
                    return true;
                }

                var objValue = x?.GetPropertyPathValue(itemProperty);
                // Items are filtered in order, so runs of equal values reuse one result. For the
                // values A, A, B, the condition is evaluated for A, reused for the second A, then
                // evaluated for B.
                if (prevEvaluated.HasValue && object.Equals(objValue, prevValue))
                {
                    return prevEvaluated.Value;
                }

                prevValue = objValue;
                var res = DataTriggerCondition.EvaluateCondition(objValue, FilterValue, conditionOperator, DataTriggerConditionIterator.Any);
                prevEvaluated = res;
                return res;
            }

            private void UpdateFilterValue()
            {
                // If the tracker no longer exists, the filter value keeps its last value.
                if (bindingTrackerReference.TryGetTarget(out var tracker) && tracker != null)
                {
                    FilterValue = tracker.GetFirstRootPathValue();
                }
            }
        }
    }
}
