/*
 * Kinds of bill-of-materials column source; Unknown is value 0 and therefore the default.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public enum BomColumnSource
    {
        Unknown,
        PCB,
        Database,
        Server,
        Document,
        Cloud,
        Custom,
        Schematic,
        BOM
    }
}
