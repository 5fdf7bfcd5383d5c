// Contracts of the EDMD collaboration module that no file held (written from their callers in this part).
// The board objects, shapes and enums they carry are 021's (Melnotro.Designer.Mechatronic.Contracts).
using System;
using System.Collections.Generic;
using System.IO;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.EdmdCollaboration.Interfaces
{
    /// <summary>
    /// The board as exchanged through IDX files: component types with their body shapes, holes,
    /// cutouts, outline, layers, copper and the exchange state (workflow, pending changes).
    /// </summary>
    internal interface ICollaborationData
    {
        IEnumerable<BoardComponentTypeShaped> ComponentTypes { get; }
        IEnumerable<BoardHole> Holes { get; }
        IEnumerable<BoardCutout> Cutouts { get; }

        BoardComponentTypeShaped GetComponentTypeById(string id);
        BoardComponent GetComponentById(string id);
        BoardObject GetBoardObjectByDesignator(string designator);

        BoardUnitType Unit { get; set; }
        int BoardThickness { get; set; }
        ComplexShape BoardOutline { get; set; }
        BoardKeepout[] BoardKeepouts { get; set; }
        BoardLayer[] BoardLayers { get; set; }
        BoardCopperRegion[] CopperRegions { get; set; }
        BoardTrack[] Tracks { get; set; }
        BoardVia[] Vias { get; set; }
        bool HasHatchedCopperPolygons { get; set; }
        string DesignFileName { get; set; }

        WorkflowState WorkflowState { get; set; }
        LayersExportMode LayersExportMode { get; set; }
        BoardCopperExportFeatures CopperExportFeatures { get; set; }
        BoardCollaborationFlags CollaborationFlags { get; set; }
        BoardPoint CoordinateSystemTranslation { get; set; }

        /// <summary>
        /// Changes proposed or answered in the exchange; null when there are none.
        /// </summary>
        DataChanges DataChanges { get; set; }

        ICollaborationData Clone();
    }

    /// <summary>
    /// A component type together with the extruded body shape its components share.
    /// </summary>
    internal class BoardComponentTypeShaped : ICloneable
    {
        public BoardComponentType ComponentType { get; set; }
        public ExtrusionBodyShape BodyShape { get; set; }

        public object Clone()
        {
            return new BoardComponentTypeShaped
            {
                ComponentType = (BoardComponentType)ComponentType?.Clone(),
                BodyShape = BodyShape?.Clone()
            };
        }
    }

    /// <summary>
    /// A 2D outline extruded from StandoffHeight to Height (board units) above the board side.
    /// </summary>
    internal class ExtrusionBodyShape
    {
        public GeometricShape Shape { get; set; }
        public int Height { get; set; }
        public int StandoffHeight { get; set; }

        public ExtrusionBodyShape Clone()
        {
            return new ExtrusionBodyShape { Shape = Shape?.Clone(), Height = Height, StandoffHeight = StandoffHeight };
        }
    }

    /// <summary>
    /// One change of a board object between two states of the exchange, with its proposal or
    /// answer state, comments and IDX history.
    /// </summary>
    internal class DataChangeItem
    {
        public string ObjectId { get; set; }
        public string ObjectDesignator { get; set; }
        public BoardObject BoardObject { get; set; }
        public DataChangeType ChangeType { get; set; }
        public DataChangeState State { get; set; }
        public BoardObjectPlacementData OldPlacement { get; set; }
        public string PropositionComment { get; set; }
        public string ResponseComment { get; set; }
        public HistoryRecord[] History { get; set; }
    }

    internal class DataChanges
    {
        public DataChangeItem[] Items { get; set; }
    }

    /// <summary>
    /// What the board reader collects: copper features to include and collaboration flags.
    /// </summary>
    internal class BoardDataConfiguration
    {
        /// <summary>
        /// No copper and no flags: components, holes, cutouts and outline only.
        /// </summary>
        public static BoardDataConfiguration Default
        {
            get { return new BoardDataConfiguration(); }
        }

        public BoardCopperExportFeatures CopperExportFeatures { get; set; }
        public BoardCollaborationFlags CollaborationFlags { get; set; }
    }

    internal interface IBoardService
    {
        ICollaborationData GetBoardData(BoardDataConfiguration configuration, UiProgressData progressData = null);
        int GetBoardThickness();
        DataChanges DetectBoardChanges(ICollaborationData boardData, ICollaborationData idxData);
        void ApplyChangesToBoard(ICollaborationData boardData);
        void ApplyBaseline(ICollaborationData data);
        void RollbackChanges(DataChangeItem[] changes);
    }

    internal interface IDataExportService
    {
        void SaveCollaborationData(ICollaborationData collaborationData, String fileName, DataExportContext exportContext, UiProgressData progressData = null);
        void SaveChanges(ICollaborationData boardData, ICollaborationData idxData, DataChanges changes, String fileName, DataExportContext exportContext);
    }

    internal interface IDataImportService
    {
        ICollaborationData LoadBoardData(Stream stream, DataImportContext importContext);
    }

    internal interface ICollaborationService
    {
        CollaborationSettings GetCollaborationSettings();
        ICollaborationData LoadCollaborationState(CollaborationSettings settings);
        void SaveCollaborationState(CollaborationSettings settings, ICollaborationData data, UiProgressData progressData = null);
        void ResetCollaborationState(CollaborationSettings settings);
        string GetEcadBaselineFilePath(CollaborationSettings settings);
        string GetNextEcadChangesFilePath(CollaborationSettings settings);
        string GetNextEcadResponseFilePath(CollaborationSettings settings);
    }

    internal interface IChangeIndicationService
    {
        void ShowChangesPreview(DataChangeItem[] changes, ICollaborationData oldData, ICollaborationData newData);
        void CancelAllChangePreviews();
    }
}

namespace Melnotro.Designer.EdmdCollaboration.Interfaces
{
    using Melnotro.Designer.Mechatronic.Contracts;

    /// <summary>
    /// Why and how a board is written: the reason decides baseline, changes or state content; the
    /// translation moves the data into the exchanged coordinate system.
    /// </summary>
    internal class DataExportContext
    {
        public DataExportReason ExportReason { get; set; }
        public LayersExportMode LayersExportMode { get; set; }
        public BoardCopperExportFeatures CopperExportFeatures { get; set; }
        public BoardCollaborationFlags CollaborationFlags { get; set; }
        public BoardPoint CoordinateSystemTranslation { get; set; }
    }

    /// <summary>
    /// Why a file is read, the board it is compared with (for changes) and the translation that
    /// applies to baseline and changes files.
    /// </summary>
    internal class DataImportContext
    {
        public DataImportReason ImportReason { get; set; }
        public ICollaborationData CurrentBoardData { get; set; }
        public BoardPoint CoordinateSystemTranslation { get; set; }
    }
}
