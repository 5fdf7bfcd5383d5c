using System.Collections.Generic;
using Melnotro.Designer.Mechatronic;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// The board design exchanged between ECAD and MCAD: components, holes, cutouts, outline,
    /// layer stack, copper and collaboration settings.
    /// </summary>
    public interface IDesignData : Design.IWithProperties
    {
        IEnumerable<BoardComponentType> ComponentTypes { get; }
        IEnumerable<BoardHole> Holes { get; }
        IEnumerable<BoardCutout> Cutouts { get; }

        /// <summary>The MCAD side's board areas (keepouts, rooms), as the Fusion add-in (051) rebuilds them.</summary>
        List<BoardArea> BoardAreas { get; }

        IEnumerable<Board3dBodyModelData> GetAll3dBodyModels();
        BoardComponentType GetComponentTypeById(string id);
        BoardComponent GetComponentById(string id);
        BoardObject GetBoardObjectByDesignator(string nonUniqueDesignator, string uniqueID = null);

        BoardUnitType Unit { get; set; }
        int BoardThickness { get; set; }
        uint BoardColor { get; set; }

        /// <summary>Colour of the board's core (0xBBGGRR) when it differs from BoardColor; null: BoardColor.</summary>
        uint? BoardCoreColor { get; set; }

        /// <summary>Name of the design variant the data was made for.</summary>
        string DesignVariantName { get; set; }

        /// <summary>Offset from the MCAD board origin to the ECAD origin, in board units.</summary>
        BoardPoint BoardOffsetMcadToEcadOrigin { get; set; }

        /// <summary>Messages the side that made the data has for the user.</summary>
        List<string> Messages { get; }

        ComplexShape BoardOutline { get; set; }
        List<SplitLine> BoardSplitLines { get; set; }
        Dictionary<string, BoardRegion> BoardRegions { get; set; }
        List<BendingLine> BoardBendingLines { get; set; }

        WorkflowState WorkflowState { get; set; }
        LayersExportMode LayersExportMode { get; set; }
        BoardCopperExportFeatures CopperExportFeatures { get; set; }
        BoardCollaborationFlags CollaborationFlags { get; set; }
        HistoryRecord[] HistoryRecords { get; set; }
        BoardKeepout[] BoardKeepouts { get; set; }

        BoardPoint CoordinateSystemTranslation { get; set; }

        IDesignData Clone();

        string DesignFileName { get; set; }
        Dictionary<string, BoardNet> BoardNets { get; set; }
        List<BoardCopperLayer> CopperLayers { get; set; }
        List<BoardLayer> BoardLayers { get; set; }
        List<BoardCopperRegion> CopperRegions { get; set; }
        BoardTrack[] Tracks { get; set; }
        BoardVia[] Vias { get; set; }
        bool HasHatchedCopperPolygons { get; set; }
        string PushComment { get; set; }
        BoardVariants Variants { get; set; }

        /// <summary>The UniqueId of the variant the design was pushed with; null or empty for none.</summary>
        string DesignVariantId { get; set; }
        BoardPoint BoardOrigin { get; set; }

        /// <summary>
        /// True for a rigid-flex (multi-region) design built as one assembly per region.
        /// </summary>
        bool IsRF20Design { get; set; }

        /// <summary>
        /// Project parameters (name, value) of the design (as IWithProperties, which the MCAD add-ins' attribute
        /// mappings read).
        /// </summary>
        new System.Tuple<string, string>[] Properties { get; set; }

        /// <summary>
        /// 2D replacements for 3D fillets and chamfers found on the MCAD board part.
        /// </summary>
        List<Design.Sketches.PointTransformSet> PointTransformSets { get; set; }
    }
}
