/*
 * Extension methods that convert a drill layer pair to its record and back. They pass null through
 * in either direction and store the counter-hole direction as an integer.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using PCB;
namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
    internal static class DrillLayerPairDataExtensions {
        /// <summary>
        /// A null pair yields a null record rather than an exception, so an absent pair survives a
        /// save.
        /// </summary>
        public static DrillLayerPairData ToData (this Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable.DrillLayerPair obj) {
            if (obj == null) {
                return null;
            }
            return new DrillLayerPairData() {
                LowLayerName = obj.LowLayerName,
                HighLayerName = obj.HighLayerName,
                IsBackdrill = obj.IsBackdrill,
                CounterHoleDirection = obj.CounterHoleDirection.ToDataV2()
            };
        }

        /// <summary>
        /// Rebuilds the pair through its constructor, with the arguments in the order low name,
        /// high name, backdrill flag, direction. A null record gives a null pair.
        /// </summary>
        public static Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable.DrillLayerPair ToObject (this DrillLayerPairData data) {
            if (data == null) {
                return null;
            }
            return new Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable.DrillLayerPair(data.LowLayerName, data.HighLayerName, data.IsBackdrill, data.CounterHoleDirection.ToObject<Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack.CounterHoleDirection>());
        }
    }
}
