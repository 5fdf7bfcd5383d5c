/*
 * Copies one transmission line's settings between its stored form and TransmissionLineInfo: type,
 * target and calculated impedance, trace layer, trace widths, gap, reference layers, sub-stack,
 * clearance and tolerance. FromObject and ToObject mirror each other member for member. A property
 * added to only one side is dropped on save or load.
 */
using System.Runtime.Serialization;

using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract]
internal class TransmissionLineData
{
    [DataMember]
    public int Id { get; set; }
    [DataMember]
    public string LineType { get; set; }
    [DataMember]
    public double TargetImpedance { get; set; }
    [DataMember]
    public double CalculatedImpedance { get; set; }
    /// <summary>
    /// The trace layer and the reference layers are kept as plain strings, not resolved to layer
    /// objects here. They must still match layer names when the data is read back.
    /// </summary>
    [DataMember]
    public string TraceLayer { get; set; }
    [DataMember]
    public double LowerTraceWidth { get; set; }
    [DataMember]
    public double UpperTraceWidth { get; set; }
    [DataMember]
    public double Gap { get; set; }
    [DataMember]
    public string[] ReferenceLayers { get; set; }
    [DataMember]
    public string SubStack { get; set; }
    [DataMember]
    public double Clearance { get; set; }
    [DataMember]
    public string TargetTolerance { get; set; }

    /// <summary>
    /// Straight copy with no checks: zero widths, a zero gap or a null layer list pass through
    /// unchanged.
    /// </summary>
    public static TransmissionLineData FromObject(TransmissionLineInfo obj, IFillDataEnvironment environment)
    {
        return new TransmissionLineData
        {
            Id = obj.Id,
            LineType = obj.LineType,
            TargetImpedance = obj.TargetImpedance,
            CalculatedImpedance = obj.CalculatedImpedance,
            TraceLayer = obj.TraceLayer,
            LowerTraceWidth = obj.LowerTraceWidth,
            UpperTraceWidth = obj.UpperTraceWidth,
            Gap = obj.Gap,
            ReferenceLayers = obj.ReferenceLayers,
            SubStack = obj.SubStack,
            Clearance = obj.Clearance,
            TargetTolerance = obj.TargetTolerance
        };
    }

    /// <summary>
    /// The reverse copy of FromObject into a new TransmissionLineInfo.
    /// </summary>
    public TransmissionLineInfo ToObject(IFillObjectEnvironment environment)
    {
        return new TransmissionLineInfo()
        {
            Id = this.Id,
            LineType = this.LineType,
            TargetImpedance = this.TargetImpedance,
            CalculatedImpedance = this.CalculatedImpedance,
            TraceLayer = this.TraceLayer,
            LowerTraceWidth = this.LowerTraceWidth,
            UpperTraceWidth = this.UpperTraceWidth,
            Gap = this.Gap,
            ReferenceLayers = this.ReferenceLayers,
            SubStack = this.SubStack,
            Clearance = this.Clearance,
            TargetTolerance = this.TargetTolerance
        };
    }
}
