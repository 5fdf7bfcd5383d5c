/*
 * Value types for table cell coordinates and table extents that wrap a System.Drawing Point and
 * Size. Column and Row map to X and Y, and Columns and Rows map to Width and Height. Implicit
 * conversions go both ways, and equality and hashing defer to the wrapped value.
 */
using System.Drawing;
 
namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Table
{
    public struct TableCellPoint
    {
        private Point point;
 
        /// <summary>
        /// The default value, column 0 and row 0, so it equals new TableCellPoint(0, 0).
        /// </summary>
        public static readonly TableCellPoint Empty;
 
        public static implicit operator Point(TableCellPoint tp)
        {
            return new Point(tp.Column, tp.Row);
        }
 
        public static implicit operator TableCellPoint(Point pt)
        {
            return new TableCellPoint { Column = pt.X, Row = pt.Y };
        }
 
        public static bool operator ==(TableCellPoint tp1, TableCellPoint tp2)
        {
            return tp1.Equals(tp2);
        }
 
        public static bool operator !=(TableCellPoint tp1, TableCellPoint tp2)
        {
            return !tp1.Equals(tp2);
        }
 
        public TableCellPoint(int column, int row)
        {
            point = new Point(column, row);
        }
 
        public int Row
        {
            get { return point.Y; }
            set { point.Y = value; }
        }
 
        public int Column
        {
            get { return point.X; }
            set { point.X = value; }
        }
 
        public override bool Equals(object obj)
        {
            // Equal only to another boxed TableCellPoint with the same column and row; a boxed
            // Point is not equal even with matching coordinates.
            return obj is TableCellPoint && point == (Point)(TableCellPoint)obj;
        }
 
        public override int GetHashCode()
        {
            return point.GetHashCode();
        }
 
        public override string ToString()
        {
            // Row comes first, so column 3, row 2 prints as RC(2,3).
            return $"RC({this.Row},{this.Column})";
        }
    }
 
    public struct TableSize
    {
        private Size size;
 
        /// <summary>
        /// The default value, with zero rows and zero columns.
        /// </summary>
        public static readonly TableSize Empty;
 
        public static implicit operator Size(TableSize ts)
        {
            return new Size(ts.Columns, ts.Rows);
        }
 
        public static implicit operator TableSize(Size sz)
        {
            return new TableSize { Rows = sz.Height, Columns = sz.Width };
        }
 
        public static bool operator ==(TableSize tp1, TableSize tp2)
        {
            return tp1.Equals(tp2);
        }
 
        public static bool operator !=(TableSize tp1, TableSize tp2)
        {
            return !tp1.Equals(tp2);
        }
 
        public TableSize(int columns, int rows)
        {
            size = new Size(columns, rows);
        }
 
        public int Rows
        {
            get { return size.Height; }
            set { size.Height = value; }
        }
 
        public int Columns
        {
            get { return size.Width; }
            set { size.Width = value; }
        }
 
        public override bool Equals(object obj)
        {
            // As with TableCellPoint, only a boxed TableSize can compare equal.
            return obj is TableSize && size == (Size)(TableSize)obj;
        }
 
        public override int GetHashCode()
        {
            return size.GetHashCode();
        }
 
        public override string ToString()
        {
            // Rows come first, so 4 columns by 2 rows prints as RC(2x4).
            return $"RC({this.Rows}x{this.Columns})";
        }
    }
}
