/*
 * Holds one drill symbol's position, symbol code and two sizes, one for the drill table and one
 * for the view, all set once in the constructor. Both the table size and the display text come
 * from DrillSymbolHelper, keyed by SymbolCode.
 */
using System;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.DrillTable;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable
{
    public class DrillSymbolData
    {
        public DrillSymbolData(int position, int symbolCode, double tableSize, double viewSize)
        {
            Position = position;
            SymbolCode = symbolCode;
            this.TableSymbolSize = tableSize;
            this.ViewSymbolSize = viewSize;
        }

        public int Position { get; private set; }

        public int SymbolCode { get; private set; }

        public double TableSymbolSize { get; private set; }

        public double ViewSymbolSize { get; private set; }

        /// <summary>
        /// Only TableSymbolSize is used here; getTextSize is passed through to measure text for a
        /// given string and size.
        /// </summary>
        public Vector GetTableSize(Func<string, double, Vector> getTextSize)
        {
            return DrillSymbolHelper.GetSymbolSize(SymbolCode, TableSymbolSize, getTextSize);
        }

        public override string ToString()
        {
            return DrillSymbolHelper.GetCodeName(SymbolCode);
        }
    }
}
