/*
 * Base model of a board layer, built from an editor layer object by Parse. Parse classifies the
 * layer, picks the matching subclass, then fills in thickness, material and side. Every primitive
 * kind lives in one list, and typed properties filter that list by exact runtime type. Equality
 * compares the layer's properties and its primitive sets, while the hash code depends on the
 * primitives alone.
 */
using PCB;
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardPad;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
using Melnotro.Ipc2581.Utilities;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers
{
    [System.Diagnostics.DebuggerDisplay("{Name}")]
    public class BoardLayer : IBoardLayer
    {
        private readonly PCB.TV6_Layer layerTv6Type;
        private readonly PCB.V7_LayerBase layerV7Type;
        private readonly string name;
        /// <summary>
        /// Holds every primitive kind in one list. The typed getters read this list, and callers
        /// add to or remove from it through Primitives.
        /// </summary>
        private readonly List<IBoardPrimitive> layerPrimitives = new List<IBoardPrimitive>();

        private BoardLayerType layerType;
        private string material;
        private InternalMeasure thickness;

        /// <summary>
        /// The defaults stay for any layer Parse does not classify, except material: Parse replaces
        /// "undefined" with an empty string when the layer has no material.
        /// </summary>
        protected BoardLayer(string name, PCB.TV6_Layer layerTv6Type, PCB.V7_LayerBase layerV7Type)
        {
            this.name = name;
            this.layerTv6Type = layerTv6Type;
            this.layerV7Type = layerV7Type;
            layerType = BoardLayerType.Other;
            thickness = new InternalMeasure(0);
            LayerSide = BoardLayerSide.None;
            material = "undefined";
        }

        /// <summary>
        /// Each call returns a new filtered list, so adding to it does not change the layer. Add to
        /// Primitives instead.
        /// </summary>
        public List<BoardFill> Fills
        {
            get { return GetLayerPrimitives<BoardFill>(); }
        }

        public List<BoardPolygon> Polygons
        {
            get { return GetLayerPrimitives<BoardPolygon>(); }
        }

        public IEnumerable<BoardPolyline> Polylines
        {
            get { return GetLayerPrimitives<BoardPolyline>(); }
        }

        public string Name
        {
            get { return name; }
        }

        public BoardLayerType LayerType
        {
            get { return layerType; }
            set { layerType = value; }
        }

        public InternalMeasure Thickness
        {
            get { return thickness; }
            set { thickness = value; }
        }

        /// <summary>
        /// Some subclass constructors set this. Parse overwrites it only when it is still None.
        /// </summary>
        public BoardLayerSide LayerSide { get; set; }

        public string Material
        {
            get { return material; }
            set { material = value; }
        }

        public List<IBoardPrimitive> Primitives
        {
            get { return layerPrimitives; }
        }

        public PCB.TV6_Layer Tv6Type
        {
            get { return layerTv6Type; }
        }

        /// <summary>
        /// Drill layers pass null, so for them this builds a V7_Layer from the V6 ID on every call.
        /// </summary>
        public PCB.V7_LayerBase V7Layer
        {
            get { return layerV7Type ?? new PCB.V7_Layer(layerTv6Type); }
        }


        /// <summary>
        /// Maps an editor layer object to the matching layer subclass. The case is chosen from V7
        /// predicates, and thickness and material are read only for copper, dielectric and solder
        /// mask layers.
        /// </summary>
        public static IBoardLayer Parse(PCB.IPCB_LayerObject layerObject)
        {
            IBoardLayer retVal;

            string name = layerObject.GetState_LayerName();
            PCB.TV6_Layer layerTv6 = layerObject.V6_LayerID();
            PCB.V7_LayerBase layerV7 = layerObject.V7_LayerID();

            var v7Layer = new PCB.V7_Layer(layerV7);
            bool isSolderLayer = v7Layer.IsBottomSolder() || v7Layer.IsTopSolder();
            bool isPasteMaskLayer = v7Layer.IsPasteMaskLayer();
            bool isDieletricLayer = v7Layer.IsDielectricLayer();
            bool isSignalLayer = v7Layer.IsSignalLayer();
            bool isInternalPlaneLayer = v7Layer.IsInternalPlaneLayer();
            bool isOverlayLayer = v7Layer.IsOverlayLayer();
            bool isKeepOutLayer = v7Layer.IsKeepOutLayer();
            bool isMechanicalLayer = v7Layer.IsMechanicalLayer();
            bool isCoverlayOutlineLayer = v7Layer.IsCoverlayOutlineLayer();

            var internalLayerType = BoardLayerType.Other;
            int layerHeight = 0;
            string layerMaterial = string.Empty;

            // The first true flag wins, so the order matters. Paste mask is tested before solder,
            // and mechanical is tested last, so a layer flagged both coverlay and mechanical
            // becomes Coverlay. A layer with no flag stays Other.
            if (isPasteMaskLayer)
                internalLayerType = BoardLayerType.PasteMask;
            else if (isSolderLayer)
                internalLayerType = BoardLayerType.SolderMask;
            else if (isDieletricLayer)
                internalLayerType = BoardLayerType.Dielectric;
            else if (isSignalLayer)
                internalLayerType = BoardLayerType.Signal;
            else if (isInternalPlaneLayer)
                internalLayerType = BoardLayerType.InternalPlane;
            else if (isOverlayLayer)
                internalLayerType = BoardLayerType.Legend;
            else if (isKeepOutLayer)
                internalLayerType = BoardLayerType.KeepOut;
            else if (isCoverlayOutlineLayer)
                internalLayerType = BoardLayerType.Coverlay;
            else if (isMechanicalLayer)
                internalLayerType = BoardLayerType.Documentation;

            switch (internalLayerType)
            {
                case BoardLayerType.Signal:
                    retVal = new BoardSignalLayer(name, layerTv6, layerV7);

                    // These casts throw InvalidCastException if the object does not implement the
                    // interface its V7 classification implies.
                    var signalLayer = (PCB.IPCB_ElectricalLayer) layerObject;
                    layerHeight = signalLayer.GetState_CopperThickness();
                    layerMaterial = "Copper";
                    break;

                case BoardLayerType.InternalPlane:
                    var planeLayer = (PCB.IPCB_InternalPlane) layerObject;
                    var electricalNet = new Net(planeLayer.GetState_NetName());
                    retVal = new BoardInternalPlaneLayer(name, layerTv6, layerV7, electricalNet);

                    layerHeight = planeLayer.GetState_CopperThickness();
                    layerMaterial = "Copper";
                    break;

                case BoardLayerType.Dielectric:
                    retVal = new BoardDielectricalLayer(name, layerTv6, layerV7);

                    var dielectricLayer = (PCB.IPCB_DielectricLayer) layerObject;
                    layerHeight = dielectricLayer.GetState_DielectricHeight();
                    layerMaterial = dielectricLayer.GetState_DielectricMaterial();
                    break;

                case BoardLayerType.SolderMask:
                    retVal = new BoardSolderMaskLayer(name, layerTv6, layerV7);

                    var solderMaskLayer = (PCB.IPCB_SolderMaskLayer) layerObject;
                    layerHeight = solderMaskLayer.GetState_DielectricHeight();
                    layerMaterial = solderMaskLayer.GetState_DielectricMaterial();
                    break;

                // Paste mask, legend, documentation, keep-out, coverlay and Other layers keep a
                // height of 0 and an empty material.
                case BoardLayerType.PasteMask:
                    retVal = new BoardPasteMaskLayer(name, layerTv6, layerV7);
                    break;

                case BoardLayerType.Legend:
                    retVal = new BoardLegendLayer(name, layerTv6, layerV7);
                    break;

                case BoardLayerType.Documentation:
                    retVal = new BoardDocumentationLayer(name, layerTv6, layerV7);
                    break;

                case BoardLayerType.KeepOut:
                    retVal = new BoardKeepOutLayer(name, layerTv6, layerV7);
                    break;

                case BoardLayerType.Coverlay:
                    retVal = new CoverlayOutlineLayer(name, layerTv6, layerV7, v7Layer.IsCoverlayOutlineTopLayer());
                    break;

                default:
                    retVal = new BoardLayer(name, layerTv6, layerV7);
                    break;
            }

            bool isTopLayer = v7Layer.IsTopSideLayer();
            bool isMidLayer = v7Layer.IsMidLayer();
            bool isBottomLayer = v7Layer.IsBottomSideLayer();

            BoardLayerSide layerSide;
            if (isTopLayer)
                layerSide = BoardLayerSide.Top;
            else if (isMidLayer)
                layerSide = BoardLayerSide.Internal;
            else if (isBottomLayer)
                layerSide = BoardLayerSide.Bottom;
            else
                layerSide = BoardLayerSide.None;

            // This overwrites any type a subclass constructor set. For the shown subclasses the
            // value is the same.
            retVal.LayerType = internalLayerType;
            // The raw integer height from the editor is wrapped as is. For example, a copper
            // thickness of 1400 becomes InternalMeasure(1400).
            retVal.Thickness = new InternalMeasure(layerHeight);
            retVal.Material = layerMaterial;

            // A side chosen by a constructor wins over the V7 side. Documentation and keep-out
            // layers stay Internal, coverlay layers stay Top or Bottom, and top and bottom
            // overlays keep their side.
            if (retVal.LayerSide == BoardLayerSide.None)
                retVal.LayerSide = layerSide;
            return retVal;
        }

        /// <summary>
        /// The filter compares exact runtime types, so instances of subclasses of T are left out.
        /// The result is a new list on every call.
        /// </summary>
        public List<T> GetLayerPrimitives<T>() where T : IBoardPrimitive
        {
            return
                layerPrimitives.Where(e => e.GetType() == typeof (T)).Cast<T>().ToList();
        }

        /// <summary>
        /// Compares name, type, thickness, side, material and V6 ID, then compares primitives with
        /// CollectionsComparer.AreEquivalent. The V7 type is not compared.
        /// </summary>
        public override bool Equals(object other)
        {
            var board = other as BoardLayer;
            if (board == null)
                return false;

            if (!name.Equals(board.name))
                return false;

            if (!layerType.Equals(board.layerType))
                return false;

            if (!thickness.Equals(board.thickness))
                return false;

            if (!LayerSide.Equals(board.LayerSide))
                return false;

            if (!material.Equals(board.material))
                return false;

            if (!layerTv6Type.Equals(board.layerTv6Type))
                return false;

            var collectionsComparer = new CollectionsComparer<IBoardPrimitive>();
            if (!collectionsComparer.AreEquivalent(layerPrimitives, board.layerPrimitives))
                return false;

            return true;
        }

        /// <summary>
        /// The hash depends only on the primitives, so adding or removing one changes it. Don't
        /// change Primitives while the layer is a key in a hashed collection.
        /// </summary>
        public override int GetHashCode()
        {
            return layerPrimitives.GetSequenceHashCode();
        }
    }
}
