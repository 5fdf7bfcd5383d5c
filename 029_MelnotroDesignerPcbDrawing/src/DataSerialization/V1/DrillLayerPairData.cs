/*
 * Data-contract record for a drill layer pair, holding the names of its low and high layers, a
 * backdrill flag and the counter-hole direction as an integer. DrillLayerPairDataExtensions
 * converts it to and from the runtime pair.
 */
using System.Runtime.Serialization;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using LayerStack = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using DrillLayerPair = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable.DrillLayerPair;
using PCB;
namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
    [DataContract(Name="DrillLayerPair")]
    internal class DrillLayerPairData {
        [DataMember]
        public string LowLayerName {get;set;}
        [DataMember]
        public string HighLayerName {get;set;}
        [DataMember]
        public bool IsBackdrill {get;set;}
        [DataMember]
        public int CounterHoleDirection {get;set;}
    }
}
