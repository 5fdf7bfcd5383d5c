// The add-in's own design data types that no part held, written from their callers in 027: the hole metadata kept
// in a hole sketch's attribute (SwHoleInfo, read and written by SwMultiHoleInfo), a component's placement in the
// board plane (SwComponent2DTransform) and in space (SwWorldTransform), a board region's Z range (SwBoardZRange),
// the export/apply configuration (SwDesigndataConfiguration), the board read back from the host (SwBoardDesignData)
// and the copper-layer models list stored as JSON in a document property (CopperLayerDM_*).
using System;
using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    /// <summary>
    /// One hole (or slot) of a hole sketch: its sketch entity id, type, plating and designators. SwMultiHoleInfo writes
    /// it as "id type FullDesignator," and reads it back.
    /// </summary>
    public class SwHoleInfo
    {
        public int id;
        public HoleType holeType;
        public string designator;
        public string originalDesignator;
        public string uniqueID;
        /// <summary>1 plated, 0 not.</summary>
        public int isPlated;

        /// <summary>The designator, or the original one when the hole has none.</summary>
        public string ActualDesignator => string.IsNullOrEmpty(designator) ? originalDesignator : designator;

        /// <summary>The key a hole is kept under: its unique id when it has one, else its designator.</summary>
        public string UniqueKey => string.IsNullOrEmpty(uniqueID) ? ActualDesignator : uniqueID;

        /// <summary>
        /// "designator", "designator@uniqueID", or "designator@original@uniqueID" when the hole was renamed: the form
        /// SwMultiHoleInfo parses.
        /// </summary>
        public string FullDesignator
        {
            get
            {
                if (string.IsNullOrEmpty(uniqueID))
                    return ActualDesignator;
                if (!string.IsNullOrEmpty(originalDesignator) && originalDesignator != ActualDesignator)
                    return ActualDesignator + "@" + originalDesignator + "@" + uniqueID;
                return ActualDesignator + "@" + uniqueID;
            }
        }

        public static SwHoleInfo CreateFromBoardHole(BoardHole hole)
        {
            return new SwHoleInfo
            {
                designator = hole.Designator,
                id = hole.MultiHoleSketchId,
                holeType = hole.HoleType,
                isPlated = hole.IsPlated ? 1 : 0,
                originalDesignator = hole.OriginalDesignator,
                uniqueID = hole.UniqueID
            };
        }

        public static SwHoleInfo CreateFromBoardCutout(BoardCutout cutout)
        {
            return new SwHoleInfo
            {
                designator = cutout.Designator,
                id = cutout.MultiHoleSketchId,
                holeType = HoleType.Cutout,
                isPlated = 0
            };
        }
    }

    /// <summary>
    /// A component's placement in the board plane: translation (meters) and rotation (radians, counter-clockwise).
    /// </summary>
    public class SwComponent2DTransform
    {
        public double TranslationX { get; set; }
        public double TranslationY { get; set; }
        public double Rotation { get; set; }

        /// <summary>A board-plane point {x, y} in the component's own coordinates.</summary>
        public double[] WorldToLocal(double[] world)
        {
            double dx = world[0] - TranslationX, dy = world[1] - TranslationY;
            double cos = Math.Cos(-Rotation), sin = Math.Sin(-Rotation);
            return new[] { dx * cos - dy * sin, dx * sin + dy * cos };
        }

        /// <summary>A point {x, y} of the component's own coordinates in the board plane.</summary>
        public double[] LocalToWorld(double[] local)
        {
            double cos = Math.Cos(Rotation), sin = Math.Sin(Rotation);
            return new[] { local[0] * cos - local[1] * sin + TranslationX, local[0] * sin + local[1] * cos + TranslationY };
        }
    }

    /// <summary>
    /// A placement in space: translation (meters) and rotations about X, Y and Z (radians).
    /// </summary>
    public class SwWorldTransform
    {
        public double TranslationX { get; set; }
        public double TranslationY { get; set; }
        public double TranslationZ { get; set; }
        public double RotationX { get; set; }
        public double RotationY { get; set; }
        public double RotationZ { get; set; }
    }

    /// <summary>
    /// The Z range of a board (region) in the host's units (meters): the bottom and top of its layers. 021's
    /// BoardZRange holds the same range in board units; the casts between them convert the units.
    /// </summary>
    public class SwBoardZRange
    {
        public double ZBottom { get; set; }
        public double ZTop { get; set; }

        public static explicit operator BoardZRange(SwBoardZRange range) =>
            new BoardZRange(SwUnitConverter.SwToPcb(range.ZTop), SwUnitConverter.SwToPcb(range.ZBottom));

        public static explicit operator SwBoardZRange(BoardZRange range) => new SwBoardZRange
        {
            ZTop = SwUnitConverter.PcbToSw((int)Math.Round(range.ZTop)),
            ZBottom = SwUnitConverter.PcbToSw((int)Math.Round(range.ZBottom))
        };
    }

    /// <summary>
    /// The host's design-data configuration (021's SwDesignDataConfiguration) with the design last read from the host,
    /// which applying changes starts from.
    /// </summary>
    public class SwDesigndataConfiguration : SwDesignDataConfiguration
    {
        public SwBoardDesignData CurrentDesign { get; set; }
    }

    /// <summary>
    /// The board read from the host, with the context it was read in.
    /// </summary>
    public class SwBoardDesignData : BoardDesignData
    {
        /// <summary>Names are compared with case (SwHostingService.BoardDataCaseSensitive).</summary>
        public SwBoardDesignData(
            SwBoardContext context,
            IEnumerable<BoardComponentType> componentTypes,
            IEnumerable<BoardHole> holes,
            IEnumerable<BoardCutout> cutouts) : base(componentTypes, holes, cutouts, true)
        {
            SwContext = context;
        }

        public SwBoardContext SwContext { get; }
    }

    /// <summary>
    /// The copper layers placed in a document and the model files each uses, stored as JSON in the document property
    /// "Mechatronic CopperLayer Storage".
    /// </summary>
    public class CopperLayerDM_Storage
    {
        public CopperLayerDM_Layer[] Layers { get; set; }
    }

    public class CopperLayerDM_Layer
    {
        public string Name { get; set; }
        public int Thickness { get; set; }
        public CopperLayerDM_Model[] Models { get; set; }
    }

    public class CopperLayerDM_Model
    {
        public string Name { get; set; }
        public string Hash { get; set; }
        public string FileExt { get; set; }
        /// <summary>
        /// The model is placed as a decal (an image on the board faces), not as a part: a PNG or SVG file, as
        /// Board3dBodyModelData.IsDecalModel tells.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool IsDecal
        {
            get
            {
                var ext = (FileExt ?? "").TrimStart('.');
                return ext.Equals("png", StringComparison.OrdinalIgnoreCase) || ext.Equals("svg", StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}
