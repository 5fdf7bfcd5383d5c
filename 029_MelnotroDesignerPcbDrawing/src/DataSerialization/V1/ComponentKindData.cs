/*
 * Maps component kinds between the bill-of-materials enum and the V1 data enum with switch
 * expressions, member to member by name. Neither direction throws: both fall back to Standard for
 * any value not listed. For example, (ComponentKindData)9 reads back as ComponentKind.Standard
 * instead of failing.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// Members carry explicit values from 0 to 6, which pins each kind's underlying integer
    /// regardless of declaration order.
    /// </summary>
    public enum ComponentKindData
    {
        Standard = 0,
        Mechanical = 1,
        Graphical = 2,
        NetTieBom = 3,
        NetTieNoBom = 4,
        StandardNoBom = 5,
        Jumper = 6,
    }

    public static class ComponentKindExtension
    {
        public static ComponentKindData ToData(this ComponentKind value)
        {
            // A ComponentKind value that has no arm here is written as Standard, and its own kind
            // is not kept.
            return value switch
            {
                ComponentKind.Standard => ComponentKindData.Standard,
                ComponentKind.Mechanical => ComponentKindData.Mechanical,
                ComponentKind.Graphical => ComponentKindData.Graphical,
                ComponentKind.NetTieBom => ComponentKindData.NetTieBom,
                ComponentKind.NetTieNoBom => ComponentKindData.NetTieNoBom,
                ComponentKind.StandardNoBom => ComponentKindData.StandardNoBom,
                ComponentKind.Jumper => ComponentKindData.Jumper,
                _ => ComponentKindData.Standard,
            };
        }

        public static ComponentKind ToObject(this ComponentKindData value)
        {
            return value switch
            {
                ComponentKindData.Standard => ComponentKind.Standard,
                ComponentKindData.Mechanical => ComponentKind.Mechanical,
                ComponentKindData.Graphical => ComponentKind.Graphical,
                ComponentKindData.NetTieBom => ComponentKind.NetTieBom,
                ComponentKindData.NetTieNoBom => ComponentKind.NetTieNoBom,
                ComponentKindData.StandardNoBom => ComponentKind.StandardNoBom,
                ComponentKindData.Jumper => ComponentKind.Jumper,
                _ => ComponentKind.Standard,
            };
        }
    }
}
