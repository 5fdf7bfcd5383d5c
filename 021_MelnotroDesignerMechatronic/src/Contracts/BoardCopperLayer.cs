using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// A copper layer as exchanged with the mechanical tool; Clone gives a copy whose model list is
    /// independent of the source.
    /// </summary>
    public class BoardCopperLayer : ICloneable
    {

        /// <summary>
        /// Each incoming model is cloned, so later edits to the caller's models never reach this
        /// layer.
        /// </summary>
        public BoardCopperLayer(string name, int platformID, int thickness, string regions, IEnumerable<Board3dBodyModelData> models = null)
        {
            Name = name;
            PlatformLayerID = platformID;
            Thickness = thickness;

            CopperRegions = regions;

            Models = new List<Board3dBodyModelData>();
            if (models != null)
            {
                Models.AddRange(models.Select((x) => { return x.Clone() as Board3dBodyModelData; }));
            }
        }

        /// <summary>
        /// Platform ids of the top and bottom copper (signal) layers.
        /// </summary>
        public const int TopLayerId = 1;
        public const int BottomLayerId = 32;

        /// <summary>
        /// Platform ids of the side layers (the host's layer numbering: overlays 33/34, pastes 35/36, solder masks
        /// 37/38, internal planes 39 to 54).
        /// </summary>
        public const int TopOverlayLayerId = 33;
        public const int BottomOverlayLayerId = 34;
        public const int TopSolderLayerId = 37;
        public const int BottomSolderLayerId = 38;

        /// <summary>The host's internal plane layers (planes 1 to 16), after the solder masks.</summary>
        public const int InternalPlane1Id = 39;
        public const int InternalPlane16Id = 54;

        /// <summary>The layers drawn into the top side's decal, copper first.</summary>
        public static IEnumerable<int> TopLayers => new[] { TopLayerId, TopOverlayLayerId, 35, TopSolderLayerId };

        /// <summary>The layers drawn into the bottom side's decal, copper first.</summary>
        public static IEnumerable<int> BottomLayers => new[] { BottomLayerId, BottomOverlayLayerId, 36, BottomSolderLayerId };

        public static bool IsSilkscreen(int platformLayerId)
        {
            return platformLayerId == TopOverlayLayerId || platformLayerId == BottomOverlayLayerId;
        }

        /// <summary>An outer (top or bottom side) layer, shown as a decal on the board's surface.</summary>
        public bool IsOutherLayer()
        {
            return IsTopLayer() || IsBottomLayer();
        }

        public bool IsInternalPlaneLayer()
        {
            return PlatformLayerID >= 39 && PlatformLayerID <= 54;
        }

        public string Name { get; set; }
        public int PlatformLayerID { get; set; }
        public int Thickness { get; set; }


        public bool IsPadAndViaBarrelsSpecialLayer { get; set; }

        public List<Board3dBodyModelData> Models
        {
            get;
            private set;
        }

        public string CopperRegions { get; set; }
        public string CopperRegionsHash { get; set; }

        /// <summary>
        /// Only platform IDs 37 and 38 count as solder; 37 is also a top ID and 38 a bottom ID.
        /// </summary>
        public bool IsSolder()
        {
            return IsSolder(PlatformLayerID);
        }

        public bool IsTopLayer()
        {
            return IsTopLayer(PlatformLayerID);
        }

        public bool IsBottomLayer()
        {
            return IsBottomLayer(PlatformLayerID);
        }

        public static bool IsSolder(int platformLayerId)
        {
            return new HashSet<int>() { 37, 38 }.Contains(platformLayerId);
        }

        public static bool IsTopLayer(int platformLayerId)
        {
            return new HashSet<int>() { 1, 33, 35, 37 }.Contains(platformLayerId);
        }

        public static bool IsBottomLayer(int platformLayerId)
        {
            return new HashSet<int>() { 32, 34, 36, 38 }.Contains(platformLayerId);
        }

        /// <summary>
        /// Layers exchanged as copper with the mechanical tool: the copper layers and the two
        /// solder mask layers.
        /// </summary>
        public bool IsCopperCollaborationLayer()
        {
            return IsTrueCopper() || IsSolder();
        }

        /// <summary>
        /// Any ID up to 32 counts, so this also holds for 1 and 32, which are top and bottom IDs.
        /// </summary>
        public bool IsTrueCopper()
        {
            return PlatformLayerID <= 32;
        }

        /// <summary>
        /// True for every ID up to 32 and for 33 to 38; false for anything above 38.
        /// </summary>
        public bool DetectChanges()
        {
            return IsTopLayer() || IsBottomLayer() || IsTrueCopper();
        }


        public object Clone()
        {
            return new BoardCopperLayer(Name, PlatformLayerID, Thickness, CopperRegions, Models)
            {
                IsPadAndViaBarrelsSpecialLayer = IsPadAndViaBarrelsSpecialLayer
            };
        }

    }
}
