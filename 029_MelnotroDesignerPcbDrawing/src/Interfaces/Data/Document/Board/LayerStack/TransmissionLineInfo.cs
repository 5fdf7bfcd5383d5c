/*
 * Holds one transmission line's impedance setup: target and calculated impedance, the trace layer
 * and its order, trace widths, gap, clearance, reference layers and sub-stack. It carries data
 * only; nothing here computes or checks the values.
 */
namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack
{
    public class TransmissionLineInfo
    {
        public int Id { get; set; }
        public string LineType { get; set; }
        public double TargetImpedance { get; set; }
        public double CalculatedImpedance { get; set; }
        public int TraceLayerOrder { get; set; }
        public string TraceLayer { get; set; }
        public double LowerTraceWidth { get; set; }
        public double UpperTraceWidth { get; set; }
        public double Gap { get; set; }
        public double Clearance { get; set; }
        public string[] ReferenceLayers { get; set; }
        public string SubStack { get; set; }
        public string SubStackID { get; set; }
        public string TargetTolerance { get; set; }
    }
}
