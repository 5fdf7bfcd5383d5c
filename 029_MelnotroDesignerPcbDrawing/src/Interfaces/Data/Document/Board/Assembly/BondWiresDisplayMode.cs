/*
 * Three bond wire display options with Description labels; ShowNone is value 0 and the default.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Assembly
{
    public enum BondWiresDisplayMode
    {
        [Description("None")]ShowNone,
        [Description("With layer color")]ShowLayerColor,
        [Description("With override color")]WithOverrideColor
    }
}
