/*
 * Copies one counter-hole diameter step, with its depth, diameter and material, into a
 * serializable record and back. The two doubles are kept as they are and the material is stored as
 * an integer.
 */
using System.Runtime.Serialization;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using PCB;
namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
    [DataContract]
    internal class CounterHoleDiameterData {
        [DataMember]
        public double Depth {get;set;}
        [DataMember]
        public double Diameter {get;set;}
        /// <summary>
        /// Material holds the integer produced by ToDataV2, and ToObject turns it back into
        /// PCB.TCounterHoleMaterial, so both directions must use the same integer mapping.
        /// </summary>
        [DataMember]
        public int Material {get;set;}

        public static CounterHoleDiameterData ToData (Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable.CounterHoleDiameter obj) {
            return new CounterHoleDiameterData() {
                Depth = obj.Depth,
                Diameter = obj.Diameter,
                Material = obj.Material.ToDataV2()
            };
        }

        public Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable.CounterHoleDiameter ToObject () {
            return new Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable.CounterHoleDiameter() {
                Depth = Depth,
                Diameter = Diameter,
                Material = Material.ToObject<PCB.TCounterHoleMaterial>()
            };
        }
    }
}
