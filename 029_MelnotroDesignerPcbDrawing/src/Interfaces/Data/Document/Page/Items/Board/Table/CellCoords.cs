/*
 * Identifies a table cell by its column (X) and row (Y) and compares cells by value, so equal
 * coordinates match in equality checks and hashed collections.
 */
namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table
{
    public struct CellCoords
    {
        public int X;
        public int Y;

        public static bool operator == (CellCoords left, CellCoords right)
        {
            return left.Equals (right);
        }
        public static bool operator != (CellCoords left, CellCoords right)
        {
            return ! left.Equals (right);
        }

        public CellCoords ( int posX, int posY )
        {
            this.X = posX;
            this.Y = posY;
        }

        public override bool Equals ( object obj )
        {
            if ( obj is CellCoords )
            {
                CellCoords pairObj = (CellCoords)obj;
                return pairObj.X == X && pairObj.Y == Y;
            }
            return false;
        }

        /// <summary>
        /// Sums the two coordinates, so (1,2) and (2,1) both hash to 3 and are told apart only by
        /// Equals.
        /// </summary>
        public override int GetHashCode ( )
        {
            return X + Y;
        }
    }
}
