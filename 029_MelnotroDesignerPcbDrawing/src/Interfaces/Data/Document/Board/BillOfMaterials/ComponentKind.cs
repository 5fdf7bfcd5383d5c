/*
 * Classifies components; several members pair a kind with inclusion in or exclusion from the bill
 * of materials.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

[DefaultValue(Standard)]
public enum ComponentKind
{
    Standard,
    Mechanical,
    Graphical,
    NetTieBom,
    NetTieNoBom,
    StandardNoBom,
    Jumper
}
