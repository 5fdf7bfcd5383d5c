/*
 * Holds the placement of an embedded board: location, rotation, mirror flag and a row-by-column
 * array with spacing, together with its document path, the child board and its data. The child
 * board's bounds are read lazily and cached. SavedEmbeddedInformation keeps only the index and the
 * project flag of such an entry.
 */
using System;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using PCB;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.EmbeddedBoard
{
    public class EmbeddedBoardInformation
    {
        public System.Windows.Point Location { get; set; }
        public double Rotation { get; set; }
        
        public int RowCount { get; set; }
        
        public int ColCount { get; set; }

        public double RowSpacing { get; set; }

        public double ColSpacing { get; set; }

        public string DocumentPath { get; set; }

        public bool Mirror { get; set; }

        public int Index { get; set; }

        public IPCB_Board ChildBoard { get; set; }

        private System.Windows.Rect? childBoardBounds;
        public System.Windows.Rect ChildBoardBounds
        {
            get
            {
                // Bounds are fetched from ChildBoard on the first read and kept; replacing
                // ChildBoard later does not clear the cached value.
                if (!childBoardBounds.HasValue)
                {
                    childBoardBounds = ChildBoard.GetBoardBounds();
                }
                return childBoardBounds.Value;
            }
        }
        
        public IDocumentBoardData ChildBoardData { get; set; }
        
        public bool InCurrentProject { get; set; }
    }

    public class SavedEmbeddedInformation
    {
        public SavedEmbeddedInformation()
        {

        }
        /// <summary>
        /// Copies only Index and InCurrentProject; placement, path and board references are not
        /// carried over.
        /// </summary>
        public SavedEmbeddedInformation(EmbeddedBoardInformation boardInformation)
        {
            Index = boardInformation.Index;
            InCurrentProject = boardInformation.InCurrentProject;
        }
        public int Index { get; set; }
        public bool InCurrentProject { get; set; }
    }
}
