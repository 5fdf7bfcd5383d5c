/*
 * Carries the operation a source raises through NewOperation; the recorder reads Operation to
 * record it.
 */
using System;

namespace Melnotro.Infrastructure.Transactions
{
    public class ReversibleOperationEventArgs : EventArgs
    {
        public ReversibleOperationEventArgs(IReversibleOperation operation)
        {
            this.Operation = operation;
        }

        public IReversibleOperation Operation { get; }
    }
}
