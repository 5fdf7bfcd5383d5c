using System;
using System.Collections.Generic;
using DXP;
using EDP;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.EmbeddedBoard;
using PCB;

namespace Melnotro.Designer.PcbDrawing.DataRetreival
{
    /// <summary>
    /// What one board data update works on: the drawing document and the item being updated, the
    /// host project and board (or the harness/multi-board source document), the board data being
    /// filled, the data from before the update, progress reporting and collected errors. An
    /// embedded board gets its own context made from its parent's.
    /// </summary>
    public class RetrieveDataContext : IDisposable
    {
        public RetrieveDataContext()
        {
            Errors = new List<string>();
            EmbeddedBoards = new EmbeddedBoardInformation[0];
            ComponentToFootprintId = new Dictionary<IPCB_Component, string>();
        }

        /// <summary>
        /// A context for an embedded board: same document, project, item and progress as the
        /// parent, errors collected into the parent's list, the embedded board and its own data.
        /// </summary>
        public RetrieveDataContext(RetrieveDataContext parent, IPCB_Board embeddedBoard, IDocumentBoardData embeddedBoardData)
        {
            Document = parent.Document;
            Project = parent.Project;
            ProgressData = parent.ProgressData;
            SourceDocumentName = parent.SourceDocumentName;
            SourceDocument = parent.SourceDocument;
            Item = parent.Item;
            TopAssemblyLayerId = parent.TopAssemblyLayerId;
            BottomAssemblyLayerId = parent.BottomAssemblyLayerId;
            Errors = parent.Errors;
            Board = embeddedBoard;
            BoardData = embeddedBoardData;
            EmbeddedBoards = new EmbeddedBoardInformation[0];
            geometryMaker = parent.geometryMaker;
            ComponentToFootprintId = parent.ComponentToFootprintId;
        }

        private IPCB_GeometryMaker geometryMaker;

        public DrawingDocument Document { get; set; }
        public IProject Project { get; set; }
        public UiProgressData ProgressData { get; set; }
        public string SourceDocumentName { get; set; }
        public IPCB_Board Board { get; set; }
        public IServerDocument SourceDocument { get; set; }
        public IDocumentBoardData BoardData { get; set; }

        /// <summary>
        /// A copy of the board data taken before the update (null when there was none).
        /// </summary>
        public IDocumentBoardData OldData { get; set; }

        public DrawingDocumentItem Item { get; set; }
        public EmbeddedBoardInformation[] EmbeddedBoards { get; set; }
        public uint? TopAssemblyLayerId { get; set; }
        public uint? BottomAssemblyLayerId { get; set; }
        public List<string> Errors { get; }
        public bool SelectionCleared { get; set; }

        /// <summary>
        /// The host's geometry maker (taken from the PCB server on first use), shared with embedded
        /// board contexts.
        /// </summary>
        public IPCB_GeometryMaker GeometryMaker => geometryMaker ?? (geometryMaker = PCB.GlobalVars.PCBServer.PCBGeometryMaker());

        /// <summary>
        /// The footprint id prepared for each component during this update, shared with embedded
        /// board contexts.
        /// </summary>
        public Dictionary<IPCB_Component, string> ComponentToFootprintId { get; }

        public void Dispose()
        {
            OldData = null;
            EmbeddedBoards = new EmbeddedBoardInformation[0];
        }
    }
}
