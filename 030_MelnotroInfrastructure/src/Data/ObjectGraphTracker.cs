/*
 * Parses each registered path lambda into a list of steps, then builds a chain of Node objects,
 * one per object reached, that subscribe to the change events of their targets. When a member on a
 * path changes, the node replaces the subtree below it. When a collection changes, item nodes are
 * attached or detached. Every change is raised as a state diff, and property and collection
 * changes also as a reversible operation. Registration, unregistration and disposal share
 * publicLock, but node handlers raise events on whatever thread the watched object notifies from,
 * without that lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data.Implementation;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Transactions;

namespace Melnotro.Infrastructure.Data
{
    /// <summary>
    /// Watches an object graph along property paths such as x =&gt; x.A.B or
    /// x =&gt; x.Items.Select(i =&gt; i). Every change it sees (a property set, an item added to or
    /// removed from a collection) is raised as a state diff, and as a reversible operation that
    /// can undo or redo it. Property paths follow INotifyPropertyChanged, collection steps follow
    /// INotifyDictionaryChanged or INotifyCollectionChanged; every object on a path, and each item
    /// of a collection at the end of a path that notifies property changes, reports all its
    /// property changes.
    /// </summary>
    public class ObjectGraphTracker : IObjectStateDiffSource, IReversibleOperationSource, IDisposable
    {
        /// <summary>
        /// Guards roots and IsDisposed only; the node event handlers never take it.
        /// </summary>
        private readonly object publicLock = new object();
        /// <summary>
        /// Holds one entry per registered path, so a root registered with three paths appears three
        /// times.
        /// </summary>
        private readonly List<Root> roots = new List<Root>();

        public event EventHandler<ObjectStateDiffEventArgs> NewStateDiff;

        public event EventHandler<ReversibleOperationEventArgs> NewOperation;

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// The typed lambdas keep the path parameter typed as T, and since each is a
        /// LambdaExpression they go straight to RegisterRootObject. The object return type adds a
        /// Convert around value-type members, which ParsePath strips.
        /// </summary>
        public static ObjectGraphTracker Create<T>(T root, params Expression<Func<T, object>>[] pathsToTrack)
        {
            var tracker = new ObjectGraphTracker();
            tracker.RegisterRootObject(root, pathsToTrack);
            return tracker;
        }

        /// <summary>
        /// Starts watching <paramref name="root"/> along each path; a path is a lambda whose
        /// parameter is the root.
        /// </summary>
        public void RegisterRootObject(object root, params LambdaExpression[] pathsToTrack)
        {
            lock (publicLock)
            {
                if (IsDisposed)
                    throw new ObjectDisposedException(nameof(ObjectGraphTracker));

                // Each path gets its own node chain, even when paths share a prefix, so an object
                // on two paths is subscribed, and its changes are raised, once per path.
                foreach (var path in pathsToTrack)
                {
                    // Throws NotSupportedException for any expression other than member access or
                    // Enumerable.Select. Paths earlier in the array stay registered and attached.
                    var steps = ParsePath(path.Body, path.Parameters[0]);
                    var node = new Node(this, steps, 0, root);
                    roots.Add(new Root(root, path, node));
                    // Attach reads the current values along the path and subscribes at once, so
                    // changes can be raised before this method returns.
                    node.Attach();
                }
            }
        }

        public void UnregisterRootObject(object root)
        {
            lock (publicLock)
            {
                // ToList copies the matches first, because removing from roots while the Where
                // over it is enumerated would throw. A root that was never registered removes
                // nothing.
                foreach (var r in roots.Where(x => ReferenceEquals(x.Target, root)).ToList())
                {
                    r.Node.Detach();
                    roots.Remove(r);
                }
            }
        }

        /// <summary>
        /// The current value at the end of the first registered path, or null when a step on the
        /// way is null.
        /// </summary>
        public object GetFirstRootPathValue()
        {
            Root first;
            lock (publicLock)
            {
                first = roots.FirstOrDefault();
            }

            if (first == null)
                return null;

            try
            {
                // DynamicInvoke wraps any exception from the path in TargetInvocationException.
                // Only a NullReferenceException from a null step becomes null; other exceptions
                // propagate. For a Select path the result is the Select sequence itself.
                return first.Path.GetDelegate().DynamicInvoke(first.Target);
            }
            catch (TargetInvocationException e) when (e.InnerException is NullReferenceException)
            {
                return null;
            }
        }

        public void Dispose()
        {
            lock (publicLock)
            {
                // A second Dispose does nothing. After disposal RegisterRootObject throws, and
                // UnregisterRootObject finds nothing to remove.
                if (IsDisposed)
                    return;

                foreach (var r in roots)
                    r.Node.Detach();
                roots.Clear();
                IsDisposed = true;
            }
        }

        /// <summary>
        /// NewStateDiff fires for every change. NewOperation fires only when an operation is given,
        /// which the ObjectAdded and ObjectRemoved diffs lack. Handlers run synchronously inside
        /// the watched object's notification.
        /// </summary>
        private void Raise(IObjectStateDiff diff, IReversibleOperation operation)
        {
            NewStateDiff?.Invoke(this, new ObjectStateDiffEventArgs(diff));
            if (operation != null)
                NewOperation?.Invoke(this, new ReversibleOperationEventArgs(operation));
        }

        #region Path parsing

        /// <summary>
        /// Member reads a property or field of the current object. Items stands for each element of
        /// the collection reached so far, and comes from a Select call.
        /// </summary>
        private enum StepKind
        {
            Member,
            Items
        }

        private class Step
        {
            public StepKind Kind;
            public MemberInfo Member;

            /// <summary>
            /// A MemberExpression's member is a PropertyInfo or a FieldInfo, so the cast covers
            /// every Member step. Items steps have no Member and never reach here.
            /// </summary>
            public object GetValue(object target)
            {
                return Member is PropertyInfo pi ? pi.GetValue(target) : ((FieldInfo)Member).GetValue(target);
            }
        }

        /// <summary>
        /// Recurses from the outermost expression down to the parameter and appends steps on the
        /// way back, so steps come out in root-to-leaf order. For example, x =&gt; x.A.B gives
        /// Member A and Member B, and x =&gt; x.Items.Select(i =&gt; i.Name) gives Member Items,
        /// Items and Member Name.
        /// </summary>
        private static List<Step> ParsePath(Expression expression, ParameterExpression parameter)
        {
            // A Convert appears when a value-type member is boxed to object, and a Quote wraps a
            // lambda passed as an expression argument.
            while (expression is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.Quote))
                expression = unary.Operand;

            // Reaching the parameter ends the recursion, so for x => x the list is empty and the
            // root node itself is the end of the path.
            if (expression == parameter)
                return new List<Step>();

            if (expression is MemberExpression member)
            {
                var steps = ParsePath(member.Expression, parameter);
                steps.Add(new Step { Kind = StepKind.Member, Member = member.Member });
                return steps;
            }

            // Only Enumerable.Select is accepted; Queryable.Select and every other call fall
            // through to the exception.
            if (expression is MethodCallExpression call && call.Method.Name == nameof(Enumerable.Select) && call.Method.DeclaringType == typeof(Enumerable))
            {
                var steps = ParsePath(call.Arguments[0], parameter);
                steps.Add(new Step { Kind = StepKind.Items });
                var selector = call.Arguments[1];
                while (selector is UnaryExpression q && q.NodeType == ExpressionType.Quote)
                    selector = q.Operand;
                var lambda = (LambdaExpression)selector;
                // The selector body is parsed against its own parameter, so i => i adds no step
                // and i => i.A adds one Member step applied to each item.
                steps.AddRange(ParsePath(lambda.Body, lambda.Parameters[0]));
                return steps;
            }

            throw new NotSupportedException($"Expression {expression} is not a supported tracking path (member access or Select expected)");
        }

        #endregion

        private class Root
        {
            public Root(object target, LambdaExpression path, Node node)
            {
                Target = target;
                Path = path;
                Node = node;
            }

            public object Target { get; }
            public LambdaExpression Path { get; }
            public Node Node { get; }
        }

        /// <summary>
        /// Keys item nodes by identity, so two equal but distinct items get separate nodes. An item
        /// whose Equals or GetHashCode depends on its changing state is still found.
        /// </summary>
        private class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();
            public new bool Equals(object x, object y) => ReferenceEquals(x, y);
            public int GetHashCode(object obj) => RuntimeHelpers.GetHashCode(obj);
        }

        /// <summary>
        /// One watched object at one step of a path.
        /// </summary>
        private class Node
        {
            private readonly ObjectGraphTracker owner;
            private readonly List<Step> steps;
            /// <summary>
            /// The step this node applies to Target. When it equals steps.Count, the node is at the
            /// end of the path.
            /// </summary>
            private readonly int stepIndex;

            // Member step: the node of the member's current value.
            private Node child;

            // Collection (Items step or collection at the end of a path): item nodes and a snapshot.
            private Dictionary<object, Node> itemNodes;
            /// <summary>
            /// A copy of an INotifyCollectionChanged target's content, taken on attach and after
            /// every change, so that a Reset can report what the collection held.
            /// </summary>
            private List<object> listSnapshot;

            // End of the path: last known property values.
            private Dictionary<string, object> propertyValues;

            public Node(ObjectGraphTracker owner, List<Step> steps, int stepIndex, object target)
            {
                this.owner = owner;
                this.steps = steps;
                this.stepIndex = stepIndex;
                Target = target;
            }

            public object Target { get; }

            /// <summary>
            /// Becomes true once no steps remain after this node's stepIndex.
            /// </summary>
            private bool IsLeaf => stepIndex >= steps.Count;

            private bool TracksItems => !IsLeaf && steps[stepIndex].Kind == StepKind.Items;

            // A collection at the end of a path also watches its items that report property changes.
            private bool TracksLeafItems => IsLeaf && (Target is INotifyDictionaryChanged || Target is INotifyCollectionChanged);

            /// <summary>
            /// At an Items step every non-null item gets a node, because the rest of the path
            /// continues from it. At the end of a path only items that raise PropertyChanged get
            /// one.
            /// </summary>
            private bool IsTrackedItem(object item) => TracksItems || (TracksLeafItems && item is INotifyPropertyChanged);

            public void Attach()
            {
                // A null target, such as an unset member on the path, attaches nothing. The node
                // still exists, so the parent's OnMemberPropertyChanged can replace it once the
                // value is set.
                if (Target == null)
                    return;

                if (!IsLeaf && steps[stepIndex].Kind == StepKind.Member)
                {
                    if (Target is INotifyPropertyChanged npc)
                    {
                        npc.PropertyChanged += OnMemberPropertyChanged;
                        // An object on the path reports its other property changes as well.
                        SnapshotProperties();
                        // The snapshot is taken before OnLeafPropertyChanged is subscribed, so
                        // that handler never finds propertyValues null.
                        npc.PropertyChanged += OnLeafPropertyChanged;
                    }
                    // The member is read here. If Target does not raise PropertyChanged, it is
                    // never read again, and the child keeps watching the value seen now.
                    child = new Node(owner, steps, stepIndex + 1, steps[stepIndex].GetValue(Target));
                    child.Attach();
                    return;
                }

                // A collection at an Items step or at the end of a path reports its content.
                if (Target is INotifyDictionaryChanged ndc)
                {
                    // Dictionary events carry their own old values, including the entries of a
                    // Reset, so no snapshot is kept for them.
                    ndc.DictionaryChanged += OnDictionaryChanged;
                }
                else if (Target is INotifyCollectionChanged ncc)
                {
                    ncc.CollectionChanged += OnCollectionChanged;
                    listSnapshot = ((IEnumerable)Target).Cast<object>().ToList();
                }

                if (TracksItems || TracksLeafItems)
                {
                    // Created only on nodes that track items, so AttachItem and DetachItem are
                    // reached only where this dictionary exists.
                    itemNodes = new Dictionary<object, Node>(ReferenceComparer.Instance);
                    foreach (var item in GetItems(Target))
                        AttachItem(item);
                }

                // A leaf that is both a collection and INotifyPropertyChanged watches its own
                // properties as well as its content.
                if (IsLeaf && Target is INotifyPropertyChanged leafNpc)
                {
                    SnapshotProperties();
                    leafNpc.PropertyChanged += OnLeafPropertyChanged;
                }
            }

            /// <summary>
            /// Reads each public, readable, non-indexed instance property once through
            /// ReadProperty, so a getter that throws is stored as null.
            /// </summary>
            private void SnapshotProperties()
            {
                propertyValues = new Dictionary<string, object>();
                foreach (var pi in Target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
                {
                    // On a path object the member the path goes through is followed by OnMemberPropertyChanged.
                    if (!IsLeaf && pi.Name == steps[stepIndex].Member.Name)
                        continue;
                    propertyValues[pi.Name] = ReadProperty(pi.Name);
                }
            }

            /// <summary>
            /// Removes every handler Attach may have added, then detaches the child and all item
            /// nodes, so nothing further down keeps raising changes.
            /// </summary>
            public void Detach()
            {
                if (Target == null)
                    return;

                if (Target is INotifyPropertyChanged npc)
                {
                    npc.PropertyChanged -= OnMemberPropertyChanged;
                    npc.PropertyChanged -= OnLeafPropertyChanged;
                }
                if (Target is INotifyDictionaryChanged ndc)
                    ndc.DictionaryChanged -= OnDictionaryChanged;
                if (Target is INotifyCollectionChanged ncc)
                    ncc.CollectionChanged -= OnCollectionChanged;

                child?.Detach();
                child = null;
                if (itemNodes != null)
                {
                    foreach (var n in itemNodes.Values)
                        n.Detach();
                    itemNodes.Clear();
                }
            }

            private static IEnumerable<object> GetItems(object collection)
            {
                // For a type the dictionary adapter recognizes, the items are the values, and keys
                // are not tracked. Anything else is enumerated directly. ToList takes the items at
                // once.
                var dictionaryAdapter = DictionaryTypeAdapter.TryCreateForType(collection.GetType());
                if (dictionaryAdapter != null)
                {
                    return dictionaryAdapter.GetKeys(collection).Cast<object>().Select(k => dictionaryAdapter.GetValue(collection, k)).ToList();
                }

                return ((IEnumerable)collection).Cast<object>().ToList();
            }

            private void AttachItem(object item)
            {
                // When one reference appears twice in a collection, both occurrences share the
                // first node, and the second attach is skipped.
                if (item == null || !IsTrackedItem(item) || itemNodes.ContainsKey(item))
                    return;
                var node = new Node(owner, steps, stepIndex + 1, item);
                itemNodes[item] = node;
                node.Attach();
            }

            private void DetachItem(object item)
            {
                if (item != null && itemNodes.TryGetValue(item, out var node))
                {
                    itemNodes.Remove(item);
                    node.Detach();
                }
            }

            /// <summary>
            /// A missing getter, or any exception from it, gives null, so snapshots and comparisons
            /// never throw from a property read.
            /// </summary>
            private object ReadProperty(string name)
            {
                try
                {
                    return Target.GetType().GetPropertyGetter(name)?.Invoke(Target);
                }
                catch (Exception)
                {
                    return null;
                }
            }

            private void OnMemberPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                var step = steps[stepIndex];
                // A null or empty property name means any property may have changed, so the member
                // is read again. Any other name than the followed member is left to
                // OnLeafPropertyChanged.
                if (!string.IsNullOrEmpty(e.PropertyName) && e.PropertyName != step.Member.Name)
                    return;

                var oldValue = child?.Target;
                var newValue = step.GetValue(Target);
                // Values that are equal by their type's Equals raise nothing and keep the current
                // subtree.
                if (Equals(oldValue, newValue))
                    return;

                // The old subtree is detached before the new one is attached, and the change is
                // raised only after that, with the member name and both values.
                child?.Detach();
                child = new Node(owner, steps, stepIndex + 1, newValue);
                child.Attach();

                owner.Raise(new ObjectStateDiffValue(Target, ObjectStateDiffType.PropertyChanged, newValue, oldValue, step.Member.Name),
                    new PropertyOperation(Target, step.Member.Name, oldValue, newValue));
            }

            private void OnLeafPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // The new value is compared with the snapshot, not with the event, so a
                // notification whose value did not change raises nothing. For example, if the
                // snapshot holds Count = 2 and the getter now returns 3, a diff from 2 to 3 is
                // raised and the snapshot becomes 3.
                var names = string.IsNullOrEmpty(e.PropertyName) ? propertyValues.Keys.ToList() : new List<string> { e.PropertyName };
                foreach (var name in names)
                {
                    // On a path object, a name outside the snapshot is skipped. On a leaf, an
                    // unknown name is read with an old value of null and then stored.
                    if (!propertyValues.TryGetValue(name, out var oldValue) && !IsLeaf)
                        continue;
                    var newValue = ReadProperty(name);
                    if (Equals(oldValue, newValue))
                        continue;

                    propertyValues[name] = newValue;
                    owner.Raise(new ObjectStateDiffValue(Target, ObjectStateDiffType.PropertyChanged, newValue, oldValue, name),
                        new PropertyOperation(Target, name, oldValue, newValue));
                }
            }

            private void OnDictionaryChanged(object sender, DictionaryChangedEventArgs e)
            {
                var collection = Target;
                switch (e.Action)
                {
                    case DictionaryChangedAction.ItemAdded:
                        // In every case the diff and the operation are raised before the item
                        // nodes change.
                        owner.Raise(new ObjectStateDiffValue(collection, ObjectStateDiffType.DictionaryItemAdded, e.Value, null, dictionaryKey: e.Key),
                            new DictionaryOperation(collection, e.Key, null, e.Value, false, true));
                        ItemAdded(e.Value);
                        break;
                    case DictionaryChangedAction.ItemRemoved:
                        owner.Raise(new ObjectStateDiffValue(collection, ObjectStateDiffType.DictionaryItemRemoved, null, e.OldValue, dictionaryKey: e.Key),
                            new DictionaryOperation(collection, e.Key, e.OldValue, null, true, false));
                        ItemRemoved(e.OldValue);
                        break;
                    case DictionaryChangedAction.ItemReplaced:
                        owner.Raise(new ObjectStateDiffValue(collection, ObjectStateDiffType.DictionaryItemReplaced, e.Value, e.OldValue, dictionaryKey: e.Key),
                            new DictionaryOperation(collection, e.Key, e.OldValue, e.Value, true, true));
                        // Replacing a value with the same reference keeps that value's node.
                        if (!ReferenceEquals(e.Value, e.OldValue))
                        {
                            ItemRemoved(e.OldValue);
                            ItemAdded(e.Value);
                        }
                        break;
                    case DictionaryChangedAction.Reset:
                        // A Reset's OldValue is read as a sequence of DictionaryEntry; anything
                        // else gives an empty list. Only the values of the entries are untracked.
                        var entries = (e.OldValue as IEnumerable)?.OfType<DictionaryEntry>().ToList() ?? new List<DictionaryEntry>();
                        owner.Raise(new ObjectStateDiffValue(collection, ObjectStateDiffType.DictionaryCleared, null, entries),
                            new ClearDictionaryOperation(collection, entries));
                        foreach (var entry in entries)
                            ItemRemoved(entry.Value);
                        break;
                }
            }

            private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                var list = Target;
                var oldSnapshot = listSnapshot;
                // The snapshot is refreshed before the switch, so after any action it matches the
                // current content, while a Reset can still report the previous content through
                // oldSnapshot.
                listSnapshot = ((IEnumerable)list).Cast<object>().ToList();
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        for (var i = 0; i < e.NewItems.Count; i++)
                        {
                            var item = e.NewItems[i];
                            // A negative starting index means the position is unknown and is
                            // passed on as -1. Otherwise the items get consecutive indexes; for
                            // example, a start of 4 with two items gives 4 and 5.
                            var index = e.NewStartingIndex < 0 ? -1 : e.NewStartingIndex + i;
                            owner.Raise(new ObjectStateDiffValue(list, ObjectStateDiffType.ListItemInserted, item, null, listIndex: index),
                                new ListOperation(list, ObjectStateDiffType.ListItemInserted, index, -1, item, null));
                            ItemAdded(item);
                        }
                        break;
                    case NotifyCollectionChangedAction.Remove:
                        for (var i = 0; i < e.OldItems.Count; i++)
                        {
                            var item = e.OldItems[i];
                            var index = e.OldStartingIndex < 0 ? -1 : e.OldStartingIndex;
                            owner.Raise(new ObjectStateDiffValue(list, ObjectStateDiffType.ListItemRemoved, null, item, listIndex: index),
                                new ListOperation(list, ObjectStateDiffType.ListItemRemoved, index, -1, null, item));
                            ItemRemoved(item);
                        }
                        break;
                    case NotifyCollectionChangedAction.Replace:
                        for (var i = 0; i < e.NewItems.Count; i++)
                        {
                            var item = e.NewItems[i];
                            // New and old items are paired by position, and a missing old item
                            // counts as null.
                            var oldItem = i < e.OldItems.Count ? e.OldItems[i] : null;
                            var index = e.NewStartingIndex < 0 ? -1 : e.NewStartingIndex + i;
                            owner.Raise(new ObjectStateDiffValue(list, ObjectStateDiffType.ListItemReplaced, item, oldItem, listIndex: index),
                                new ListOperation(list, ObjectStateDiffType.ListItemReplaced, index, -1, item, oldItem));
                            if (!ReferenceEquals(item, oldItem))
                            {
                                ItemRemoved(oldItem);
                                ItemAdded(item);
                            }
                        }
                        break;
                    case NotifyCollectionChangedAction.Move:
                        // A move is reported with the first item of NewItems and both indexes.
                        // Item nodes are left as they are, since the same items remain in the
                        // collection.
                        owner.Raise(new ObjectStateDiffValue(list, ObjectStateDiffType.ListItemMoved, e.NewItems[0], e.NewItems[0], listIndex: e.NewStartingIndex, oldListIndex: e.OldStartingIndex),
                            new ListOperation(list, ObjectStateDiffType.ListItemMoved, e.NewStartingIndex, e.OldStartingIndex, e.NewItems[0], null));
                        break;
                    case NotifyCollectionChangedAction.Reset:
                        // The cleared items come from NotifyCollectionResetEventArgs when the
                        // sender supplies them, and otherwise from the snapshot taken before this
                        // event.
                        var cleared = (e as NotifyCollectionResetEventArgs)?.ClearedItems?.Cast<object>().ToList() ?? oldSnapshot ?? new List<object>();
                        owner.Raise(new ObjectStateDiffValue(list, ObjectStateDiffType.ListCleared, null, cleared),
                            new ClearListOperation(list, cleared));
                        foreach (var item in cleared)
                            ItemRemoved(item);
                        // Whatever the collection holds after the reset is attached again from the
                        // fresh snapshot.
                        foreach (var item in listSnapshot)
                            ItemAdded(item);
                        break;
                }
            }

            private void ItemAdded(object item)
            {
                // Attaches the item before raising ObjectAdded. That diff has no operation,
                // because the list or dictionary change raised just before it carries the undoable
                // part.
                if (item == null || !IsTrackedItem(item))
                    return;
                AttachItem(item);
                owner.Raise(new ObjectStateDiffValue(item, ObjectStateDiffType.ObjectAdded, item), null);
            }

            private void ItemRemoved(object item)
            {
                if (item == null || !IsTrackedItem(item))
                    return;
                DetachItem(item);
                owner.Raise(new ObjectStateDiffValue(item, ObjectStateDiffType.ObjectRemoved, null, item), null);
            }
        }

        #region Reversible operations

        /// <summary>
        /// Apply and Revert set the property through its setter, so a property without a setter
        /// makes both do nothing. If the object notifies, the tracker sees the resulting
        /// PropertyChanged like any other change.
        /// </summary>
        private class PropertyOperation : IReversibleOperation
        {
            private readonly object target;
            private readonly string propertyName;
            private readonly object oldValue;
            private readonly object newValue;

            public PropertyOperation(object target, string propertyName, object oldValue, object newValue)
            {
                this.target = target;
                this.propertyName = propertyName;
                this.oldValue = oldValue;
                this.newValue = newValue;
            }

            public void Apply() => target.GetType().GetPropertySetter(propertyName)?.Invoke(target, newValue);

            public void Revert() => target.GetType().GetPropertySetter(propertyName)?.Invoke(target, oldValue);

            /// <summary>
            /// An operation whose old and new values are equal by Equals counts as empty.
            /// </summary>
            public bool IsEmpty() => Equals(oldValue, newValue);
        }

        /// <summary>
        /// Puts a key of a dictionary or an item of a hashed collection back to one of two states
        /// (present with a value, or absent).
        /// </summary>
        private class DictionaryOperation : IReversibleOperation
        {
            private readonly object collection;
            private readonly object key;
            private readonly object oldValue;
            private readonly object newValue;
            private readonly bool hadOld;
            private readonly bool hasNew;

            public DictionaryOperation(object collection, object key, object oldValue, object newValue, bool hadOld, bool hasNew)
            {
                this.collection = collection;
                this.key = key;
                this.oldValue = oldValue;
                this.newValue = newValue;
                this.hadOld = hadOld;
                this.hasNew = hasNew;
            }

            public void Apply() => SetState(hadOld, oldValue, hasNew, newValue);

            public void Revert() => SetState(hasNew, newValue, hadOld, oldValue);

            public bool IsEmpty() => false;

            /// <summary>
            /// Moves from the current state to the wanted one: a wanted value is set or added, and
            /// otherwise the current entry is removed. Apply goes from old to new, and Revert from
            /// new to old. For an added item, hadOld is false and hasNew is true, so Apply sets the
            /// key to the value and Revert removes it.
            /// </summary>
            private void SetState(bool hasCurrent, object current, bool hasWanted, object wanted)
            {
                var hashed = HashedCollectionTypeAdapter.TryCreateForType(collection.GetType());
                // Hashed collections are checked first. They are addressed by the item itself, so
                // the key is not used there.
                if (hashed != null)
                {
                    if (hasWanted)
                        hashed.AddOrReplace(collection, wanted);
                    else if (hasCurrent)
                        hashed.Remove(collection, current);
                    return;
                }

                var dictionary = DictionaryTypeAdapter.TryCreateForType(collection.GetType());
                // A type that neither adapter recognizes is left unchanged.
                if (dictionary == null)
                    return;
                if (hasWanted)
                    dictionary.SetValue(collection, key, wanted);
                else if (dictionary.ContainsKey(collection, key))
                    dictionary.RemoveKey(collection, key);
            }
        }

        private class ClearDictionaryOperation : IReversibleOperation
        {
            private readonly object collection;
            private readonly List<DictionaryEntry> entries;

            public ClearDictionaryOperation(object collection, List<DictionaryEntry> entries)
            {
                this.collection = collection;
                this.entries = entries;
            }

            public void Apply()
            {
                var hashed = HashedCollectionTypeAdapter.TryCreateForType(collection.GetType());
                if (hashed != null)
                    hashed.Clear(collection);
                else
                    DictionaryTypeAdapter.TryCreateForType(collection.GetType())?.Clear(collection);
            }

            /// <summary>
            /// Puts back each recorded entry, by value for a hashed collection and by key and value
            /// otherwise.
            /// </summary>
            public void Revert()
            {
                var hashed = HashedCollectionTypeAdapter.TryCreateForType(collection.GetType());
                var dictionary = hashed == null ? DictionaryTypeAdapter.TryCreateForType(collection.GetType()) : null;
                foreach (var entry in entries)
                {
                    if (hashed != null)
                        hashed.AddOrReplace(collection, entry.Value);
                    else
                        dictionary?.SetValue(collection, entry.Key, entry.Value);
                }
            }

            /// <summary>
            /// A clear of an already empty dictionary records no entries and counts as empty.
            /// </summary>
            public bool IsEmpty() => entries.Count == 0;
        }

        private class ListOperation : IReversibleOperation
        {
            private readonly object list;
            private readonly ObjectStateDiffType kind;
            private readonly int index;
            private readonly int oldIndex;
            private readonly object item;
            private readonly object oldItem;

            public ListOperation(object list, ObjectStateDiffType kind, int index, int oldIndex, object item, object oldItem)
            {
                this.list = list;
                this.kind = kind;
                this.index = index;
                this.oldIndex = oldIndex;
                this.item = item;
                this.oldItem = oldItem;
            }

            public void Apply() => Do(false);

            public void Revert() => Do(true);

            public bool IsEmpty() => false;

            /// <summary>
            /// Each case is the inverse of its counterpart. Reverting an insert removes at the same
            /// index, and reverting a remove inserts the old item back there. For a move with index
            /// 2 and oldIndex 0, Apply takes the item at 0 and inserts it at 2, and Revert takes it
            /// from 2 back to 0.
            /// </summary>
            private void Do(bool revert)
            {
                var adapter = ListTypeAdapter.TryCreateForType(list.GetType());
                // A list type the adapter does not recognize is left unchanged.
                if (adapter == null)
                    return;

                switch (kind)
                {
                    case ObjectStateDiffType.ListItemInserted:
                        if (revert) adapter.RemoveAt(list, index); else adapter.Insert(list, index, item);
                        break;
                    case ObjectStateDiffType.ListItemRemoved:
                        if (revert) adapter.Insert(list, index, oldItem); else adapter.RemoveAt(list, index);
                        break;
                    case ObjectStateDiffType.ListItemReplaced:
                        adapter.SetItem(list, index, revert ? oldItem : item);
                        break;
                    case ObjectStateDiffType.ListItemMoved:
                        var from = revert ? index : oldIndex;
                        var to = revert ? oldIndex : index;
                        var moved = adapter.GetItem(list, from);
                        adapter.RemoveAt(list, from);
                        adapter.Insert(list, to, moved);
                        break;
                }
            }
        }

        private class ClearListOperation : IReversibleOperation
        {
            private readonly object list;
            private readonly List<object> items;

            public ClearListOperation(object list, List<object> items)
            {
                this.list = list;
                this.items = items;
            }

            public void Apply() => ListTypeAdapter.TryCreateForType(list.GetType())?.Clear(list);

            /// <summary>
            /// Inserts the recorded items at indexes 0, 1, 2 and so on, so on an emptied list the
            /// original order comes back.
            /// </summary>
            public void Revert()
            {
                var adapter = ListTypeAdapter.TryCreateForType(list.GetType());
                if (adapter == null)
                    return;
                for (var i = 0; i < items.Count; i++)
                    adapter.Insert(list, i, items[i]);
            }

            /// <summary>
            /// A reset of an already empty list records no items and counts as empty.
            /// </summary>
            public bool IsEmpty() => items.Count == 0;
        }

        #endregion
    }
}
