/*
 * Subscribes to NewStateDiff on each registered source and folds every diff into one ObjectState
 * per target object. The states are kept twice: in a reference-keyed dictionary for lookup and in
 * a list that keeps the order in which objects were first seen. Additions and removals move a
 * presence counter. Property and dictionary changes record the first old value and drop the record
 * once the value returns to it, while list changes are only counted. Queries return list copies of
 * the affected states taken under the lock. Reset and ResetForObject discard states, and Dispose
 * detaches from every source.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Melnotro.Infrastructure.Data
{
    /// <summary>
    /// Folds the state diffs of its registered sources into one <see cref="IObjectState"/> per
    /// affected object: whether it was added or removed and which properties, dictionary keys or
    /// list items differ from what they were when tracking (or the last reset) began. A change
    /// that is undone again leaves the object unaffected.
    /// </summary>
    public partial class ObjectStateTracker : IDisposable
    {
        /// <summary>
        /// One lock guards sources, states and order; the diff handler takes it too, so diffs from
        /// sources on different threads are applied one at a time.
        /// </summary>
        private readonly object publicLock = new object();
        private readonly List<IObjectStateDiffSource> sources = new List<IObjectStateDiffSource>();
        /// <summary>
        /// Reference comparison keeps two distinct objects with equal Equals apart, and still finds
        /// a target whose own hash code changes as it is edited.
        /// </summary>
        private readonly Dictionary<object, ObjectState> states = new Dictionary<object, ObjectState>(ReferenceComparer.Instance);
        /// <summary>
        /// Holds the same states as the dictionary in first-seen order; the queries enumerate this
        /// list, so results come back in that order.
        /// </summary>
        private readonly List<ObjectState> order = new List<ObjectState>();

        public bool IsDisposed { get; private set; }

        public void RegisterSource(IObjectStateDiffSource source)
        {
            lock (publicLock)
            {
                // A second registration is ignored; attaching the handler twice would apply each
                // diff twice, e.g. one add would raise Presence to 2.
                if (sources.Contains(source))
                    return;
                sources.Add(source);
                source.NewStateDiff += OnNewStateDiff;
            }
        }

        public void UnregisterSource(IObjectStateDiffSource source)
        {
            lock (publicLock)
            {
                // The handler is detached only when the source was actually registered.
                if (sources.Remove(source))
                    source.NewStateDiff -= OnNewStateDiff;
            }
        }

        public bool HasAffectedObjects()
        {
            lock (publicLock)
            {
                // States whose changes cancelled out stay in the list until a reset, so each one
                // is checked instead of testing the count.
                return order.Any(s => s.IsAffected);
            }
        }

        public IEnumerable<IObjectState> GetAffectedObjects()
        {
            lock (publicLock)
            {
                // The copy is made inside the lock, so callers enumerate a snapshot that later
                // diffs do not change.
                return order.Where(s => s.IsAffected).ToList<IObjectState>();
            }
        }

        public IEnumerable<T> GetAffectedObjects<T>()
        {
            return GetAffectedObjects().Select(s => s.Target).OfType<T>().ToList();
        }

        public IEnumerable<IObjectState> GetStates<T>()
        {
            return GetAffectedObjects().Where(s => s.Target is T).ToList();
        }

        /// <summary>
        /// The state of <paramref name="target"/>, or null when it is not affected.
        /// </summary>
        public IObjectState GetState(object target)
        {
            lock (publicLock)
            {
                // A state that exists but has no net change is reported as null, the same as an
                // object never seen.
                return target != null && states.TryGetValue(target, out var state) && state.IsAffected ? state : null;
            }
        }

        public void Reset()
        {
            lock (publicLock)
            {
                // After a reset the current values become the new originals for later diffs.
                states.Clear();
                order.Clear();
            }
        }

        public void ResetForObject(object target)
        {
            lock (publicLock)
            {
                if (target != null && states.TryGetValue(target, out var state))
                {
                    states.Remove(target);
                    order.Remove(state);
                }
            }
        }

        public virtual void Dispose()
        {
            lock (publicLock)
            {
                // A second call returns at once, so Dispose can be called more than once.
                if (IsDisposed)
                    return;
                foreach (var source in sources)
                    source.NewStateDiff -= OnNewStateDiff;
                sources.Clear();
                states.Clear();
                order.Clear();
                IsDisposed = true;
            }
        }

        private void OnNewStateDiff(object sender, ObjectStateDiffEventArgs e)
        {
            var diff = e.Diff;
            // Diffs without a target are dropped before the lock is taken.
            if (diff?.Target == null)
                return;

            lock (publicLock)
            {
                var state = GetOrCreate(diff.Target);
                switch (diff.DiffType)
                {
                    case ObjectStateDiffType.ObjectAdded:
                        // Adds and removals offset each other; an add followed by a removal leaves
                        // Presence 0, so the object is neither added nor removed.
                        state.Presence++;
                        break;
                    case ObjectStateDiffType.ObjectRemoved:
                        state.Presence--;
                        break;
                    case ObjectStateDiffType.PropertyChanged:
                        state.PropertyChanged(diff.PropertyName, diff.OldValue, diff.Value);
                        break;
                    case ObjectStateDiffType.DictionaryItemAdded:
                        // Absent marks a missing key; if the key is later removed, the original
                        // Absent equals the new Absent and the key drops out of the modified set.
                        state.DictionaryChanged(diff.DictionaryKey, ObjectState.Absent, diff.Value);
                        break;
                    case ObjectStateDiffType.DictionaryItemRemoved:
                        state.DictionaryChanged(diff.DictionaryKey, diff.OldValue, ObjectState.Absent);
                        break;
                    case ObjectStateDiffType.DictionaryItemReplaced:
                        state.DictionaryChanged(diff.DictionaryKey, diff.OldValue, diff.Value);
                        // Replacing a value with the same reference keeps the key recorded as
                        // modified, because DictionaryChanged keeps entries whose old and new
                        // values are the same reference.
                        if (ReferenceEquals(diff.Value, diff.OldValue) && diff.Value != null)
                        {
                            // The same object was put back in place: it counts as updated.
                            GetOrCreate(diff.Value).IsReplacedInPlace = true;
                        }
                        break;
                    case ObjectStateDiffType.DictionaryCleared:
                        // OldValue is read as the contents before the clear; only DictionaryEntry
                        // items count, so any other shape records no key changes.
                        foreach (var entry in (diff.OldValue as IEnumerable)?.OfType<DictionaryEntry>() ?? Enumerable.Empty<DictionaryEntry>())
                            state.DictionaryChanged(entry.Key, entry.Value, ObjectState.Absent);
                        break;
                    default:
                        // Every other diff type, including ListItemReplaced, only raises
                        // ListChanges, which nothing lowers, so a list change stays recorded until
                        // a reset.
                        state.ListChanges++;
                        if (diff.DiffType == ObjectStateDiffType.ListItemReplaced && ReferenceEquals(diff.Value, diff.OldValue) && diff.Value != null)
                            GetOrCreate(diff.Value).IsReplacedInPlace = true;
                        break;
                }
            }
        }

        private ObjectState GetOrCreate(object target)
        {
            // Called only while publicLock is held, so the dictionary and the list are always
            // updated together.
            if (!states.TryGetValue(target, out var state))
            {
                state = new ObjectState(target);
                states.Add(target, state);
                order.Add(state);
            }

            return state;
        }

        private class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();
            public new bool Equals(object x, object y) => ReferenceEquals(x, y);
            /// <summary>
            /// Uses the identity hash, which ignores any GetHashCode override and matches the
            /// reference Equals above.
            /// </summary>
            public int GetHashCode(object obj) => RuntimeHelpers.GetHashCode(obj);
        }

        private class ObjectState : IObjectState
        {
            /// <summary>
            /// A private sentinel object, distinct from null, so a key that held null is not
            /// confused with a missing key.
            /// </summary>
            public static readonly object Absent = new object();

            /// <summary>
            /// Each entry holds the value from the first diff for that name; having an entry is
            /// what makes the property count as modified.
            /// </summary>
            private readonly Dictionary<string, object> originalProperties = new Dictionary<string, object>();
            private readonly Dictionary<object, object> originalDictionaryValues = new Dictionary<object, object>();
            /// <summary>
            /// Stays null until Presence first changes; it records whether that first change was an
            /// increment.
            /// </summary>
            private bool? firstChangeWasAdd;

            public ObjectState(object target)
            {
                Target = target;
            }

            public object Target { get; }

            private int presence;

            /// <summary>Adds minus removals since tracking began.</summary>
            public int Presence
            {
                get => presence;
                set
                {
                    // Only the first change is recorded: a removal followed by an addition sets
                    // false, so IsNew is false even though Presence is back to 0.
                    if (firstChangeWasAdd == null)
                        firstChangeWasAdd = value > presence;
                    presence = value;
                }
            }

            public int ListChanges { get; set; }

            public bool IsReplacedInPlace { get; set; }

            public bool IsAffected => IsAdded || IsRemoved || IsModified;

            public bool IsNew => firstChangeWasAdd == true;

            public bool IsAdded => Presence > 0;

            public bool IsRemoved => Presence < 0;

            public bool IsModified => IsPropertiesModified || IsDictionaryModified || IsListModified || IsReplacedInPlace;

            public bool IsPropertiesModified => originalProperties.Count > 0;

            public bool IsDictionaryModified => originalDictionaryValues.Count > 0;

            public bool IsListModified => ListChanges > 0;

            public void PropertyChanged(string name, object oldValue, object newValue)
            {
                if (name == null)
                    return;
                if (!originalProperties.TryGetValue(name, out var original))
                {
                    // Example: X goes 1 to 2, so 1 is stored; X goes 2 to 1, the original 1 equals
                    // the new value 1, and X is removed from the modified set.
                    originalProperties[name] = oldValue;
                    original = oldValue;
                }
                if (Equals(original, newValue))
                    originalProperties.Remove(name);
            }

            public void DictionaryChanged(object key, object oldValue, object newValue)
            {
                if (key == null)
                    return;
                if (!originalDictionaryValues.TryGetValue(key, out var original))
                {
                    originalDictionaryValues[key] = oldValue;
                    original = oldValue;
                }
                if (Equals(original, newValue) && !ReferenceEquals(oldValue, newValue))
                    originalDictionaryValues.Remove(key);
            }

            public IEnumerable<string> GetModifiedProperties() => originalProperties.Keys.ToList();

            /// <summary>
            /// Returns null both for an unmodified property and for one whose original value was
            /// null.
            /// </summary>
            public object GetOriginalProperty(string propertyName) =>
                originalProperties.TryGetValue(propertyName, out var value) ? value : null;

            public IEnumerable<object> GetModifiedDictionaryKeys() => originalDictionaryValues.Keys.ToList();

            public object GetOriginalDictionaryValue(string key)
            {
                // A key matches by Equals against the string or by its ToString text, so
                // non-string keys can be looked up; the first match in enumeration order wins.
                var entry = originalDictionaryValues.FirstOrDefault(x => Equals(x.Key, key) || x.Key?.ToString() == key);
                // A default entry with a null key means no match, since null keys are never
                // stored; keys whose original was Absent also give null.
                return entry.Key == null || ReferenceEquals(entry.Value, Absent) ? null : entry.Value;
            }
        }
    }
}
