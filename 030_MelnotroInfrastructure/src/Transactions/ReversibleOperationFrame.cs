/*
 * Holds one recorded group of reversible operations in two stacks, applied and reverted. The frame
 * is itself an operation, so a closed nested frame can be recorded inside its parent. Revert pops
 * applied operations newest first, reverting each and moving it to the reverted stack; Apply moves
 * them back the other way. Each pass runs inside a reversible scope from the manager, if there is
 * one, and the scope is completed only when every operation succeeded.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.Infrastructure.Diagnostics;

namespace Melnotro.Infrastructure.Transactions
{
    internal class ReversibleOperationFrame : IReversibleOperationFrame, IReversibleOperation, IDebugInfo
    {
        public Stack<IReversibleOperation> AppliedOperations { get; } = new Stack<IReversibleOperation>();

        public Stack<IReversibleOperation> RevertedOperations { get; } = new Stack<IReversibleOperation>();

        public ReversibleOperationFrame(IReversibleOperationManager manager, object context)
        {
            this.Manager = manager;
            this.Context = context;
        }

        public IReversibleOperationManager Manager { get; }

        public object Context { get; }

        public bool IsEmpty()
        {
            // Checks nested operations rather than stack counts, so a frame holding only empty
            // operations counts as empty, and a frame with no operations is empty too.
            return this.AppliedOperations.All(o => o.IsEmpty()) && this.RevertedOperations.All(o => o.IsEmpty());
        }

        public void Record(IReversibleOperation operation)
        {
            // Recording a new operation discards any reverted operations, so they can no longer be
            // reapplied, as in an undo history.
            if (this.RevertedOperations.Count > 0)
            {
                this.RevertedOperations.Clear();
            }
            this.AppliedOperations.Push(operation);
        }

        public void Apply()
        {
            // With no manager, or one that returns null, the pass runs without a scope, and both
            // using and scope?.Complete accept null.
            using (var scope = this.Manager?.NewReversibleScope(isRevertOperation: false))
            {
                while (this.RevertedOperations.Count > 0)
                {
                    var operation = this.RevertedOperations.Pop();
                    try
                    {
                        operation.Apply();
                        this.AppliedOperations.Push(operation);
                    }
                    catch
                    {
                        // A failing operation goes back onto the stack it came from, so every
                        // operation stays on one of the two stacks. Operations already moved stay
                        // moved, and the scope is left uncompleted.
                        this.RevertedOperations.Push(operation);
                        throw;
                    }
                }
                scope?.Complete();
            }
        }

        public void Revert()
        {
            using (var scope = this.Manager?.NewReversibleScope(isRevertOperation: true))
            {
                while (this.AppliedOperations.Count > 0)
                {
                    var operation = this.AppliedOperations.Pop();
                    try
                    {
                        operation.Revert();
                        this.RevertedOperations.Push(operation);
                    }
                    catch
                    {
                        this.AppliedOperations.Push(operation);
                        throw;
                    }
                }
                scope?.Complete();
            }
        }

        #region IDebugInfo

        /// <summary>
        /// Identifier generated per instance, used only to name the frame in debug output.
        /// </summary>
        private readonly long runtimeId = RuntimeUtils.GenerateId();

        string IDebugInfo.Name => $"{this.GetType().Name}:{this.runtimeId}";
        DebugData IDebugInfo.DebugData => this.CreateObjectDebugData(x => x.Manager, x => x.Context);

        #endregion
    }
}
