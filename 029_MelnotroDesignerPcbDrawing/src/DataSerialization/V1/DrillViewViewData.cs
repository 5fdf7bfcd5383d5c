/*
 * Serializes a drill view item (text color, view side, drill layer pair and board line style),
 * with FillData and FillObject handling the base view fields. Version tells the two layer pair
 * formats apart. FromObject always writes Version 1 and only LayerPairV2, while data read without
 * a Version member gets 0 and carries the older LayerPair of numeric layer ids. For that older
 * form, ToObject turns the ids into layer names by looking them up among the drill table holes of
 * the document being filled.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillView;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract(Name = "DrillViewView")]
internal class DrillViewViewData: BoardViewBaseData
{
    [DataMember]
    public int Version { get; set; }

    [DataMember]
    public ColorData TextColor { get; set; }

    [DataMember]
    [ObsoleteV19]
    public ViewSideData ViewSide { get; set; }

    [DataMember]
    public int? ViewSideV2 { get; set; }

    [ObsoleteV16]
    [DataMember]
    public LayerPairData LayerPair { get; set; }

    [DataMember]
    public DrillLayerPairData LayerPairV2 { get; set; }

    [DataMember]
    public int BoardLineStyleId { get; set; }

    public static DrillViewViewData FromObject(DrillViewView obj, IFillDataEnvironment environment)
    {
        var data = new DrillViewViewData
        {
            Version = 1,
            TextColor = ColorData.FromObject(obj.TextColor),
            ViewSide = obj.ViewSide.ToData(),
            ViewSideV2 = obj.ViewSide.ToDataV2(),
            LayerPairV2 = obj.LayerPair.ToData(),
            BoardLineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.BoardLineStyle)
        };

        FillData(data, obj, environment);

        return data;
    }

    public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
    {
        // This stays null when a Version 0 record has no LayerPair, the document has no drill
        // table holes, or either id is not found.
        DrillLayerPair layerPair = null;

        if (Version == 0)
        {
            var document = environment.FillingDocument;

            if (LayerPair != null)
            {
                if (document?.BoardData?.DrillTable?.Holes != null)
                {
                    var layerStackLayers = new Dictionary<int, string>();
       
                    foreach (var hole in document?.BoardData?.DrillTable.Holes)
                    {
                        layerStackLayers[hole.TopLayerId] = hole.TopLayerName;
                        layerStackLayers[hole.BottomLayerId] = hole.BottomLayerName;
                    }

                    // Both ids must appear on some hole. For example, holes spanning layers 1 to 2
                    // and 2 to 4 give ids {1, 2, 4}. A LayerPair of 1 and 4 then resolves to those
                    // two names, while 1 and 3 gives null.
                    layerPair = layerStackLayers.ContainsKey(LayerPair.TopLayerId) && layerStackLayers.ContainsKey(LayerPair.BottomLayerId)
                        ? new DrillLayerPair(layerStackLayers[LayerPair.TopLayerId], layerStackLayers[LayerPair.BottomLayerId], false, CounterHoleDirection.None)
                        : null;  
                }
            }
        }
        else
        {
            layerPair = LayerPairV2.ToObject();    
        }

        var result = new DrillViewView(Id)
        {
            TextColor = TextColor.ToObject(),
            ViewSide = ViewSideV2.ToObject(ViewSide.ToObject()),
            LayerPair = layerPair
        };

        // An unknown id leaves whatever BoardLineStyle the constructor set.
        if (environment.LineStyleProvider.Contains(BoardLineStyleId))
        {
            result.BoardLineStyle = environment.LineStyleProvider.GetResource(BoardLineStyleId);
        }

        FillObject(result, environment);

        return result;
    }
}
