/*
 * Note numbering sequence; the declared default OverThenDown is the zero value.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    [DefaultValue(OverThenDown)]
    public enum NotesOrder
    {
        [Description("Over, then down")]
        OverThenDown,

        [Description("Down, then over")]
        DownThenOver,
    }
}
