/*
 * Serializable form of a drill symbol, holding its position, symbol code, table symbol size and
 * view symbol size under the shorter names Code, Size and ViewSize.
 */
using System.Runtime.Serialization;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using PCB;
namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
    [DataContract(Name = "DrillSymbolData")]
    internal class DrillSymbolDataData {
        [DataMember]
        public int Position {get;set;}
        [DataMember]
        public int Code {get;set;}
        [DataMember]
        public double Size {get;set;}
        [DataMember]
        public double ViewSize {get;set;}
    }
}
