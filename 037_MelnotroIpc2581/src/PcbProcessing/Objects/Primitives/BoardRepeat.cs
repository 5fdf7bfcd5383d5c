/*
 * Describes an embedded board array placed on a parent board. The constructor rejects null inputs,
 * stores them and runs Initialize. Initialize reads mirror and rotation first, because the row and
 * column counts and the spacing are both computed by rotating vectors by Rotation. It then wraps
 * the child board in a new Board before FillRepeatOffset, which needs that board's raw origin. All
 * values are set once through private setters.
 */
using PCB;
using System;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Primitives
{
    public class BoardRepeat
    {
        public BoardRepeat(Board parentBoard, PCB.IPCB_EmbeddedBoard embeddedBoard)
        {
            if (parentBoard == null)
                throw new ArgumentNullException("parentBoard");
            if (embeddedBoard == null)
                throw new ArgumentNullException("embeddedBoard");
            
            ParentBoard = parentBoard;
            RawData = embeddedBoard;
            Initialize();
        }

        public PCB.IPCB_EmbeddedBoard RawData { get; private set; }

        public int BoardCount { get; private set; }

        public Board ParentBoard { get; private set; }

        public Board RepeatedBoard { get; private set; }

        public int Rows { get; private set; }

        public int Columns { get; private set; }

        public int RowSpace { get; private set; }

        public int ColumnSpace { get; private set; }

        public double Rotation { get; private set; }

        public bool Mirror { get; private set; }

        public int X { get; private set; }

        public int Y { get; private set; }

        private void Initialize()
        {
            this.Mirror = RawData.GetState_Mirror();
            var rotation = RawData.GetState_Rotation();
            // Mirroring reverses the rotation direction: 90 mirrored becomes 270, and 0 stays 0
            // because of the modulo.
            this.Rotation = Mirror ? (360 - rotation) % 360 : rotation;
            FillRowsColumnsCount();
            var childBoard = RawData.GetState_ChildBoard() ;
            if (childBoard == null)
                throw new InvalidProgramException();
            RepeatedBoard = new Board(childBoard);
            FillRepeatOffset();
            FillRepeatSpacing();
        }

        private void FillRowsColumnsCount()
        {
            int countRows = RawData.GetState_RowCount();                        
            int countColumns = RawData.GetState_ColCount();
            
            // Columns go on X and rows on Y. Rotating by 90 turns (3, 2) into (-2, 3), so after
            // taking absolute values a 3-column, 2-row array becomes 2 columns and 3 rows.
            var v = new System.Windows.Point(countColumns, countRows);

            // apply same transformation as it does bitmap repeat tool
            var transform = new System.Windows.Media.RotateTransform(Rotation);
            
            v = transform.Transform(v);            

            Rows = (int)Math.Round(Math.Abs(v.Y));
            Columns = (int)Math.Round(Math.Abs(v.X));
            BoardCount = Rows*Columns;

            // At angles that are not right angles, the rotated counts stop multiplying to the
            // original total. For example, 45 degrees turns (3, 2) into about (0.71, 3.54), which
            // rounds to 1 x 4 = 4 instead of 6, so the unrotated counts are kept.
            if (countRows * countColumns != BoardCount)
            {
                Rows = countRows;
                Columns = countColumns;
                BoardCount = Rows * Columns;
            }

            // An array with zero rows or zero columns is rejected with an exception.
            if (BoardCount == 0)
                throw new InvalidProgramException();
        }

        private void FillRepeatOffset()
        {
            // X1 and Y1 of the child board outline's bounding rectangle serve as the corner passed
            // to CalculateOffset.
            var bounds = PCB.IPCB_BoardHelper.GetState_BoardOutline(
                PCB.IPCB_EmbeddedBoardHelper.GetState_ChildBoard(RawData)).
                BoundingRectangle();
            X = GetX(bounds.X1);
            Y = GetY(bounds.Y1);
        }

        private void FillRepeatSpacing()
        {            
            var v = new System.Windows.Point(RawData.GetState_ColSpacing(), RawData.GetState_RowSpacing());

            var transform = new System.Windows.Media.RotateTransform(Rotation);            
            // Spacing is rotated like the counts but is neither rounded nor made absolute. The int
            // casts truncate toward zero, and only the column step is negated when the array is
            // mirrored.
            v = transform.Transform(v);

            // as in bitmap repeat tool
            ColumnSpace = Mirror ? -(int)v.X : (int)v.X;
            RowSpace = (int)v.Y;
        }

        private int GetX(int cornerX)
        {
            // Location and origins are read from the editor on each call.
            var local = RawData.GetState_XLocation();
            var parentOrigin = ParentBoard.RawBoard.GetState_XOrigin();
            var localOrigin = RepeatedBoard.RawBoard.GetState_XOrigin();

            return CalculateOffset(local, parentOrigin, localOrigin, cornerX);
        }

        private int GetY(int cornerY)
        {
            var local = RawData.GetState_YLocation();
            var parentOrigin = ParentBoard.RawBoard.GetState_YOrigin();
            var localOrigin = RepeatedBoard.RawBoard.GetState_YOrigin();

            return CalculateOffset(local, parentOrigin, localOrigin, cornerY);
        }

        private int CalculateOffset(int local, int parentOrigin, int localOrigin, int corner)
        {
            int result;
            if (RawData.GetState_OriginMode() == PCB.TEmbeddedBoardOriginMode.eOriginMode_BoardOrigin)
            {
                result = local - parentOrigin;
            }
            else
            {                
                // Outside board-origin mode, the distance of the child's corner from its own
                // origin is also subtracted. For example, location 500, parent origin 100, corner
                // 30 and local origin 10 give 500 - 100 - 20 = 380.
                result = local - parentOrigin - (corner - localOrigin);
            }
            return result;
        }
    }
}
