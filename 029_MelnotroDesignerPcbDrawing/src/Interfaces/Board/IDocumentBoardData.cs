/*
 * Holds the board-related data of a drawing document in one disposable object. This covers
 * information blocks for assembly, layers, projection, drill table, layer stack, bill of
 * materials, geometry, wiring and parameters, plus a model document and projection tasks.
 * DataChanged announces changes, and a BeginUpdate and EndUpdate pair with an Updating flag lets
 * callers group edits. AssignTo, Clone and Clear act on the whole set. IPcbBoardDataRepository
 * stores instances keyed by board reference.
 */
using System;
using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.Property;
using Melnotro.Designer.PcbDrawing.Implementation.View.DocumentView;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Assembly;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Dimension;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.EmbeddedBoard;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Layers;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Note;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.ReportTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;
using OccProxy;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Request;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Board
{
    public interface IDocumentBoardData : IDisposable
    {
        event BoardDataChangedEventHandler DataChanged;
        /// <summary>
        /// Pair each call with EndUpdate; Updating exposes whether such a pair is open.
        /// </summary>
        void BeginUpdate();
        void EndUpdate();
        bool Updating { get; }

        // Designation type
        bool IsPanel { get; set; }

        // Embedded board definitions
        EmbeddedBoardInformation Embedded { get; set; }

        // Embedded boards embedded information
        SavedEmbeddedInformation[] EmbeddedInformation { get; set; }

        // Assembly data
        BoardAssemblyInformation Assembly { get; set; }

        // Wire Bonding data
        WireBondingInformation WireBonding { get; set; }

        // Layer geometry display data
        BoardLayersGeometryInformation LayersGeometry { get; set; }

        // Projection data
        BoardProjectionInformation Projection { get; set; }

        // Drill Table logic data
        DrillTableLogic DrillTableLogic { get; set; }

        // Drill Table data
        DrillTableInformation DrillTable { get; set; }

        // Layer Stack Information
        LayerStackInformation LayerStack { get; set; }

        // Layer Stack Logic
        LayerStackLogic LayerStackLogic { get; set; }

        /// <summary>
        /// Drill table, layer stack and bill of materials each come as a separately settable
        /// Information and Logic pair, so code replacing one half has to consider the other.
        /// </summary>
        BillOfMaterialsInformation BillOfMaterials { get; set; }

        BillOfMaterialsLogic BillOfMaterialsLogic { get; set; }

        BoardGeometryInformation BoardGeometry { get; set; }

        DocumentParameters Parameters { get; set; }

        LayoutDrawingInformation LayoutDrawing { get; set; }

        WiringDiagramInformation WiringDiagram { get; set; }

        WireListInformation WireList { get; set; }

        MbaInformation MbaInfo { get; set; }

        /// <summary>
        /// OCCDocument comes from OccProxy; it is held alongside the plain data blocks.
        /// </summary>
        OCCDocument BoardModelDocument { get; set; }

        ProjectionTaskPool ProjectionTasks { get; set; }

        /// <summary>
        /// Writes into an existing target, while Clone returns a new IDocumentBoardData instead.
        /// </summary>
        void AssignTo(IDocumentBoardData target);

        IDocumentBoardData Clone();

        /// <summary>
        /// Resets the set in place rather than replacing the object.
        /// </summary>
        void Clear();

        /// <summary>
        /// Nullable, so null can stand for data that has no update time.
        /// </summary>
        DateTime? LastUpdate { get; set; }
    }
}
