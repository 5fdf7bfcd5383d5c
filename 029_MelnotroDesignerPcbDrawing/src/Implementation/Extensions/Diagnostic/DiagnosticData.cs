/*
 * Pairs a Counter with an optional extra object for diagnostic display. Reset clears both, and the
 * debugger view and ToString show the counter followed by the extra info.
 */
using System.Diagnostics;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions.Diagnostic
{
    [DebuggerDisplay("{Counter} {AdditionalInfo}")]
    public class DiagnosticData
    {
        public DiagnosticData()
        {
            this.Counter = new Counter();
        }

        public Counter Counter { get; private set; }

        public object? AdditionalInfo { get; set; }

        public void Reset()
        {   
            this.Counter.Reset();
            this.AdditionalInfo = null;
        }

        public override string ToString()
        {
            // With no extra info only the counter text is returned, with no trailing space.
            if (this.AdditionalInfo != null)
            {
                return $"{Counter} {AdditionalInfo}";
            }

            return Counter.ToString();
        }
    }
}
