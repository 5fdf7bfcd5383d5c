/*
 * Serializes the drill-table hole data and reads it back. ToData always writes Version 1 and fills
 * HolesV2, so Version 0 data, which holds only the obsolete Holes, goes through a separate
 * conversion in ToObject.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract(Name = "DrillTableInformation")]
class DrillTableInformationData : DrawingDocumentObjectBaseData
{
    [DataMember]
    public int Version { get; set; }

    [DataMember, ObsoleteV16]
    public IEnumerable<DrawingBoardHoleData> Holes { get; set; }

    [DataMember]
    public IEnumerable<LayerStackBoardHoleData> HolesV2 { get; set; }

    [DataMember]
    public IEnumerable<CounterHoleData> CounterHoles { get; set; }

    [DataMember, ObsoleteV19]
    public DateTime LastUpdate { get; set; }

    public static DrillTableInformationData ToData(DrillTableInformation obj, IFillDataEnvironment environment)
    {
        // CounterHoles stays null when the model has none. Select is deferred, so
        // CounterHoleData.ToData runs only when the sequence is enumerated. LastUpdate falls back
        // to DateTime.MinValue when the source board data has no date.
        var data = new DrillTableInformationData()
        {
            Version = 1,
            HolesV2 = obj.Holes.GetRelatedDrawingBoardHoleData(),
            CounterHoles = obj.CounterHoles?.Select(x => CounterHoleData.ToData(x)),
            LastUpdate = environment.SourceDocument.BoardData.LastUpdate ?? DateTime.MinValue
        };

        return data;
    }

    public DrillTableInformation ToObject(IFillObjectEnvironment environment)
    {
        LayerStackBoardHole[] holes;
        // Each old hole is converted to a LayerStackBoardHole, with a lambda that casts its type
        // to int.
        if (this.Version == 0)
            holes = this.Holes.Select(data => data.ToLayerStackBoardHole(type => (int)type)).ToArray();
        else
            holes = this.HolesV2.GetRelatedDrawingBoardHoles();

        var result =
            new DrillTableInformation(holes)
            {
                CounterHoles = this.CounterHoles?.Select(x => x.ToObject())
            };

        // The stored LastUpdate is passed to the environment on every load, including MinValue
        // when no date was stored.
        environment.AddUpdateDate(this.LastUpdate);

        return result;
    }
}
