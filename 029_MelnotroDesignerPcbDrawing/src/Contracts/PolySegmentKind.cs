/*
 * Segment kinds, line or arc; Line is both the declared default and the zero value.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    [DefaultValue(Line)]
    public enum PolySegmentKind
    {
        Line,
        Arc,
    }
}
