/*
 * Converts a BOM view's variation selection to a data contract and back. Null maps to null in both
 * directions, and the selection type is stored in a legacy enum field and a V2 int field.
 */
using System.Runtime.Serialization;
using VariationKind = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials.BillOfMaterialsView.VariationKind;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class VariationKindDataExtensions
    {
        public static VariationKindData? ToData(this VariationKind? obj)
        {
            if (obj == null)
                return null;

            return new VariationKindData
            {
                SelectionType = obj.SelectionType.ToData(),
                SelectionTypeV2 = obj.SelectionType.ToDataV2(),
                Variant = obj.Variant
            };
        }

        public static VariationKind? ToObject(this VariationKindData? data)
        {
            if (data == null)
                return null;

            return new VariationKind(
                data.SelectionTypeV2.ToObject(data.SelectionType.ToObject()),
                data.Variant);
        }
    }

    [DataContract(Name = "VariationKind")]
    internal class VariationKindData
    {
        /// <summary>
        /// Legacy selection type, marked ObsoleteV19, paired with SelectionTypeV2.
        /// </summary>
        [DataMember]
        [ObsoleteV19]
        public VariantSelectionTypeData SelectionType { get; set; }
        [DataMember]
        public int? SelectionTypeV2 { get; set; }

        [DataMember]
        public string? Variant { get; set; }
    }
}
