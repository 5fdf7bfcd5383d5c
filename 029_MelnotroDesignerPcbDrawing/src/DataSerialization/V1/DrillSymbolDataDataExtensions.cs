/*
 * Maps drill symbol data to its record and back, renaming SymbolCode, TableSymbolSize and
 * ViewSymbolSize to Code, Size and ViewSize.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using PCB;
namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
    internal static class DrillSymbolDataDataExtensions {
        public static DrillSymbolDataData ToData (this Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable.DrillSymbolData obj) {
            return new DrillSymbolDataData() {
                Position = obj.Position,
                Code = obj.SymbolCode,
                Size = obj.TableSymbolSize,
                ViewSize = obj.ViewSymbolSize
            };
        }

        public static Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable.DrillSymbolData ToObject (this DrillSymbolDataData data) {
            // A view size of zero or less, including the 0 that a record without ViewSize reads
            // as, is replaced by the table size. For example, Size 1.2 with ViewSize 0 restores
            // both sizes as 1.2.
            if (data.ViewSize <= 0) {
                return new Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable.DrillSymbolData(data.Position, data.Code, data.Size, data.Size);
            }

            return new Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable.DrillSymbolData(data.Position, data.Code, data.Size, data.ViewSize);
        }
    }
}
