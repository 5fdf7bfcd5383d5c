/*
 * Shared TraceSource instances, one per area of the program, so every caller writes to the same
 * source object. Each source is known by its name string, which is what listener and switch
 * configuration refers to.
 */
using System.Diagnostics;

namespace Melnotro.Infrastructure.Diagnostics
{
    public static class TraceSources
    {
        public static readonly TraceSource Process = new TraceSource("Melnotro.Tracing.Process");
        public static readonly TraceSource ReversibleOperations = new TraceSource("Melnotro.Tracing.ReversibleOperations");
        public static readonly TraceSource Transactions = new TraceSource("Melnotro.Tracing.Transactions");
        public static readonly TraceSource DataManager = new TraceSource("Melnotro.Tracing.DataManager");
        public static readonly TraceSource Messaging = new TraceSource("Melnotro.Tracing.Messaging");
        public static readonly TraceSource UndoRedo = new TraceSource("Melnotro.Tracing.UndoRedo");
    }
}
