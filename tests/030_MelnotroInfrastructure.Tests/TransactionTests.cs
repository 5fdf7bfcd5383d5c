/*
 * Tests undo-based transactions over an observable object graph. Setup builds a keyed collection
 * and an ObjectGraphTracker over its items. It feeds that tracker to an ObjectStateTracker and
 * gives a DataTransactionManager a hook that registers the tracker in outermost scopes. Scopes
 * created through TransactionScopeManager then revert tracked changes unless they are completed.
 * Further tests cover nested scopes from another manager, the ambient Transaction.Current, commit
 * callbacks, an inner scope dooming the outer one, and ReversibleOperationRecorder undoing frames
 * newest first.
 */
using System;
using System.Linq;
using System.Transactions;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data;
using Melnotro.Infrastructure.Transactions;
using Xunit;

namespace Melnotro.Infrastructure.Tests
{
    public class TransactionTests
    {
        /// <summary>
        /// Id is fixed and serves as the collection key. Name goes through Set, so the tracker can
        /// record and revert its changes.
        /// </summary>
        public class Item : ObservableObject
        {
            private string name;

            public Item(string id, string name)
            {
                Id = id;
                this.name = name;
            }

            public string Id { get; }

            public string Name
            {
                get => name;
                set => Set(ref name, value);
            }
        }

        private static (ObservableHashedCollection<string, Item> items, ObjectGraphTracker tracker, ObjectStateTracker states, DataTransactionManager manager) Setup()
        {
            var items = new ObservableHashedCollection<string, Item>(i => i.Id) { new Item("a", "A") };
            // The selector returns the items themselves as the objects of the graph.
            var tracker = ObjectGraphTracker.Create(items, x => x.Select(i => i));
            var states = new ObjectStateTracker();
            states.RegisterSource(tracker);
            // The IsOuter check registers the tracker only in the outermost scope; nested scopes
            // register nothing.
            var manager = new DataTransactionManager(onAfterInit: s => { if (s.IsOuter) s.RegisterReversibleOperationSource(tracker); });
            return (items, tracker, states, manager);
        }

        [Fact]
        public void ScopeDisposedWithoutCompleteRevertsTrackedChanges()
        {
            var (items, _, states, manager) = Setup();

            using (var scope = TransactionScopeManager.CreateScope(manager))
            {
                items.GetByKey("a").Name = "changed";
                items.Add(new Item("b", "B"));
                // Both the rename and the added item show up as affected objects.
                Assert.True(states.HasAffectedObjects());
            }

            // Disposing the scope without Complete restores the name "A", removes item b and
            // leaves no affected objects.
            Assert.Equal("A", items.GetByKey("a").Name);
            Assert.False(items.ContainsKey("b"));
            Assert.False(states.HasAffectedObjects());
        }

        [Fact]
        public void CompletedScopeKeepsChangesAndReportsThem()
        {
            var (items, _, states, manager) = Setup();
            var committed = false;
            // A second manager whose outer scopes register an empty tracker and whose
            // onAfterCommit callback sets committed.
            var commitManager = new DataTransactionManager(
                onAfterInit: s => { if (s.IsOuter) s.RegisterReversibleOperationSource(new ObjectGraphTracker()); },
                onAfterCommit: s => committed = true);

            using (var scope = TransactionScopeManager.CreateScope(manager, setAmbientTransaction: true))
            {
                Assert.NotNull(Transaction.Current);
                items.GetByKey("a").Name = "B";
                using (var inner = TransactionScopeManager.CreateScope(commitManager, setAmbientTransaction: true))
                {
                    // A scope from another manager still nests under the outer scope and reports
                    // it as its top-level scope.
                    Assert.Same(scope, inner.GetTopLevelScope());
                    inner.Complete();
                }
                // Completing only the inner scope does not commit. onAfterCommit of the inner
                // scope's manager runs only after the outer scope completes and is disposed.
                Assert.False(committed);
                scope.Complete();
            }

            Assert.True(committed);
            // The ambient transaction is cleared once the outer scope ends.
            Assert.Null(Transaction.Current);
            var state = states.GetState(items.GetByKey("a"));
            // After the commit, the state tracker still reports Name as modified, with "A" as its
            // original value.
            Assert.Equal(new[] { "Name" }, state.GetModifiedProperties());
            Assert.Equal("A", state.GetOriginalProperty("Name"));
        }

        [Fact]
        public void InnerScopeWithoutCompleteDoomsTheOuterOne()
        {
            var (items, _, _, manager) = Setup();

            // Not in a using block, so the test can assert on what Dispose throws.
            var scope = TransactionScopeManager.CreateScope(manager, setAmbientTransaction: true);
            items.GetByKey("a").Name = "B";
            // This inner scope is disposed without Complete.
            using (TransactionScopeManager.CreateScope(manager, setAmbientTransaction: true))
            {
            }

            // Ending the inner scope that way already reverted the outer scope's rename.
            Assert.Equal("A", items.GetByKey("a").Name);
            scope.Complete();
            // Complete cannot rescue the doomed outer scope: Dispose throws
            // TransactionAbortedException and IsRolledback is true.
            Assert.Throws<TransactionAbortedException>(() => scope.Dispose());
            Assert.True(scope.IsRolledback);
        }

        [Fact]
        public void RecorderUndoesNestedFramesNewestFirst()
        {
            var recorder = new ReversibleOperationRecorder();
            var log = new System.Collections.Generic.List<string>();
            // Two nested frames, each holding one operation.
            recorder.BeginFrameRecording();
            recorder.Record(new Operation("1", log));
            recorder.BeginFrameRecording();
            recorder.Record(new Operation("2", log));

            // The log ends up with exactly "-2" then "-1", so RevertAll undoes the newest frame
            // first and Record never called Apply.
            recorder.RevertAll();

            Assert.Equal(new[] { "-2", "-1" }, log);
            // After RevertAll, a further Record throws an exception of exactly type Exception.
            Assert.Throws<Exception>(() => recorder.Record(new Operation("3", log)));
        }

        private class Operation : IReversibleOperation
        {
            private readonly string name;
            private readonly System.Collections.Generic.List<string> log;

            public Operation(string name, System.Collections.Generic.List<string> log)
            {
                this.name = name;
                this.log = log;
            }

            public void Apply() => log.Add("+" + name);
            public void Revert() => log.Add("-" + name);
            public bool IsEmpty() => false;
        }
    }
}
