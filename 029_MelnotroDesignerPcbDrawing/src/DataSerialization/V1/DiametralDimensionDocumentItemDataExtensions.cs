/*
 * Converts a diametral dimension item to its data contract. The target anchor, leader and
 * additional text are copied, while the arrow, text and elbow positions and the units are stored
 * only as integers. The base class then fills the shared dimension members.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

internal static class DiametralDimensionDocumentItemDataExtensions
{
    public static DiametralDimensionDocumentItemData ToData (
        this DiametralDimensionDocumentItem obj,
        IFillDataEnvironment environment)
    {
        var data = new DiametralDimensionDocumentItemData
        {
            TargetAnchor = SnapAnchorData.FromObject(obj.TargetAnchor),
            ArrowPosition = obj.ArrowPosition.ToDataV2(),
            Units = obj.Units.ToDataV2(),
            TextPosition = obj.TextPosition.ToDataV2(),
            ElbowPosition = obj.ElbowPosition.ToDataV2(),

            ShowAdditionalText = obj.ShowAdditionalText,
            AdditionalText = obj.AdditionalText,
            Leader = obj.Leader.ToData()
        };

        DimensionDocumentItemBaseData.FillFromObject(data, obj, environment);
        return data;
    }
}
