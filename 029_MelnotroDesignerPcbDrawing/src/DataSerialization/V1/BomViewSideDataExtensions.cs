/*
 * Converts which board side a BOM view shows (top, bottom or all) between the serialized and
 * in-memory enums, in both directions.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;
using System;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class BomViewSideDataExtensions
    {
        /// <summary>
        /// Reads a stored side by name. Any value outside Top, Bottom and All throws
        /// NotSupportedException rather than defaulting to a side, and ToBomViewSideData below
        /// follows the same rule.
        /// </summary>
        public static BomViewSide ToBomViewSide(this BomViewSideData data)
        {
            return data switch
            {
                BomViewSideData.Top => BomViewSide.Top,
                BomViewSideData.Bottom => BomViewSide.Bottom,
                BomViewSideData.All => BomViewSide.All,
                _ => throw new System.NotSupportedException(),
            };
        }

        public static BomViewSideData ToBomViewSideData(this BomViewSide side)
        {
            return side switch
            {
                BomViewSide.All => BomViewSideData.All,
                BomViewSide.Top => BomViewSideData.Top,
                BomViewSide.Bottom => BomViewSideData.Bottom,
                _ => throw new System.NotSupportedException(),
            };
        }
    }

}
