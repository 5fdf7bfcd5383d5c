/*
 * Stores board outline geometry (bounds, outline, cutouts, and the optional original outline and
 * cutouts) and converts it to and from BoardGeometryInformation. FromObject also stores the source
 * document's board last-update time. ToObject passes that time to the environment through
 * AddUpdateDate instead of setting it on the rebuilt object. LayersGeometry is neither written nor
 * read by these methods.
 */
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract(Name = "BoardFabricationInformation")]
internal class BoardFabricationInformationData : DrawingDocumentObjectBaseData
{
    [DataMember]
    public RectData BoardOutlineBounds{ get; set; }

    [DataMember]
    public DrawingContourData BoardOutline { get; set; }

    [DataMember]
    public DrawingContourData[] Cutouts { get; set; }

    [DataMember]
    public DrawingContourData[] OriginalBoardOutline{ get; set; }

    [DataMember]
    public DrawingContourData[] OriginalCutouts { get; set; }

    [ObsoleteV16]
    [DataMember]
    public BoardLayerPrimitivesGeometryData[] LayersGeometry { get; set; }

    [DataMember]
    [ObsoleteV19]
    public System.DateTime LastUpdate { get; set; }

    public static BoardFabricationInformationData FromObject(BoardGeometryInformation obj, IFillDataEnvironment environment)
    {
        // Cutouts must be non-null, since Select is called on it directly, while the original
        // outline and cutouts use ?. and stay null when absent. A missing board update time is
        // stored as DateTime.MinValue because LastUpdate is non-nullable.
        var result = new BoardFabricationInformationData
        {
            BoardOutlineBounds = RectData.FromObject(obj.BoardOutlineBounds),
            BoardOutline = DrawingContourData.FromObject(obj.BoardOutline),
            Cutouts = obj.Cutouts.Select(x => DrawingContourData.FromObject(x)).ToArray(),
            OriginalCutouts = obj.OriginalCutouts?.Select(x => DrawingContourData.FromObject(x)).ToArray(),
            OriginalBoardOutline = obj.OriginalOutline?.Select(x => DrawingContourData.FromObject(x)).ToArray(),
            LastUpdate = environment.SourceDocument.BoardData.LastUpdate ?? System.DateTime.MinValue
        };

        return result;
    }

    public Contracts.BoardGeometryInformation ToObject(IFillObjectEnvironment environment)
    {
        // The stored Id is passed to the constructor so the rebuilt object keeps its identity.
        var result = new Contracts.BoardGeometryInformation(Id)
        {
            BoardOutlineBounds = BoardOutlineBounds.ToObject(),
            BoardOutline = BoardOutline.ToObject(),
            Cutouts = Cutouts.Select(x => x.ToObject()).ToArray(),
            OriginalCutouts = OriginalCutouts?.Select(x => x.ToObject()).ToArray(),
            OriginalOutline = OriginalBoardOutline?.Select(x => x.ToObject()).ToArray()
        };

        // The stored time goes to the environment, including DateTime.MinValue when the board had
        // no update time at save.
        environment.AddUpdateDate(LastUpdate);

        return result;
    }
}
