/*
 * Builds IPC-2581 LayerPadType entries for via solder-mask, via copper and via thermal placements,
 * and for pad shapes on a given layer. Each Parse registers the placement's shape in the supplied
 * standard dictionary through AddCachedShape and refers to it by the returned id, with the layer
 * name and a location. Via placements accept only shapes the dictionary can register: circles for
 * solder mask and copper, and any IStandard for thermals; anything else throws. Pad shapes
 * additionally get a rotated offset from AdjustPadOffset, an Xform rotation, and a pin reference
 * when the pad belongs to a component.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA.Extensions
{
    using PcbProcessing.Objects;
    using PcbProcessing.Objects.BoardLayers;
    using PcbProcessing.Objects.BoardPad;
    using PcbProcessing.Objects.Primitives.BoardPrimitives;
    using PcbProcessing.Objects.Shapes;
    using System;

    public static class LayerPadExtensions
    {
        /// <summary>
        /// Parse  viaSolderMask solderMask  layers for one via
        /// </summary>
        /// <param name="viaSolderMask">via solder mask placement parameters</param>
        /// <param name="dictionaryStandard">standard dictionary</param>
        public static LayerPadType Parse(this BoardVia.BoardViaSolderMask viaSolderMask, IDictionaryStandard dictionaryStandard)
        {
            var placementSolderMask = viaSolderMask.Placement;
            var shapeSolderMask = placementSolderMask.Shape;
            var circleSolderMask = shapeSolderMask as Circle;
            // A non-circle shape reaches ParseCircleShape as null and causes an exception there.
            return ParseCircleShape(circleSolderMask, placementSolderMask.Layer.Name, dictionaryStandard);
        }

        /// <summary>
        /// Parse viaPad copper layers for one via
        /// </summary>
        /// <param name="viaPad">via pad placement parameters</param>
        /// <param name="dictionaryStandard">standard dictionary</param>
        public static LayerPadType Parse(this BoardVia.BoardViaPad viaPad, IDictionaryStandard dictionaryStandard)
        {
            var placementPad = viaPad.Placement;
            var shapePad = placementPad.Shape;
            var circlePad = shapePad as Circle;
            return ParseCircleShape(circlePad, placementPad.Layer.Name, dictionaryStandard);
        }

        /// <summary>
        /// Parse viaThermal thermal layers for one via
        /// </summary>
        /// <param name="viaThermal">via thermal placement parameters</param>
        /// <param name="dictionaryStandard">standard dictionary</param>
        public static LayerPadType Parse(this BoardVia.BoardViaThermal viaThermal, IDictionaryStandard dictionaryStandard)
        {
            var placementThermal = viaThermal.Placement;
            var shapeThermal = placementThermal.Shape;
            // A shape that is not IStandard is passed as null. Either that or a null id from the
            // dictionary leads to the exception below.
            var thermalStandartId = dictionaryStandard.AddCachedShape(shapeThermal as IStandard);
            var basePoint = shapeThermal.BasePoint;
            if (thermalStandartId == null)
            {
                throw new Exception("Unexpected ViaPad shape type.");
            }
            return new LayerPadType
            {
                LayerRef = placementThermal.Layer.Name,
                Location = new LocationType
                {
                    x = basePoint.X,
                    y = basePoint.Y
                },
                Item = new StandardPrimitiveRefType
                {
                    id = thermalStandartId
                }
            };
        }

         /// <summary>
         /// Rotates the offset about the origin by the given angle in degrees, counterclockwise for
         /// positive angles, working in internal integer units. For example, 90 degrees turns (100,
         /// 0) into (0, 100): cos is about 6e-17, so newX rounds to 0, and newY = 100 × 1. A zero
         /// rotation returns the same BoardPoint instance unchanged.
         /// </summary>
         public static BoardPoint AdjustPadOffset(this double rotation, BoardPoint padOffset)
        {
            if (rotation == 0)
                return padOffset;
                
            double angle = System.Math.PI*rotation/180;
            double sin = System.Math.Sin(angle);
            double cos = System.Math.Cos(angle);
            
            // Convert.ToInt32 rounds to the nearest integer, with ties going to even, and throws
            // OverflowException if the result exceeds the Int32 range.
            int newX = System.Convert.ToInt32((padOffset.X.MelnotroInternalValue * cos) - (padOffset.Y.MelnotroInternalValue * sin));            
            int newY = System.Convert.ToInt32((padOffset.Y.MelnotroInternalValue * cos) + (padOffset.X.MelnotroInternalValue * sin));
            
            return new BoardPoint(new InternalMeasure(newX), new InternalMeasure(newY));
        }

        /// <summary>
        /// Parse padShape pad layer for specified pad
        /// </summary>
        /// <param name="padShape">pad copper shape for pad layer</param>
        /// <param name="dictionaryStandard">standard dictionary</param>
        public static LayerPadType Parse(this PcbProcessing.Objects.BoardPad.BoardPadShapeOnLayer padShape, IDictionaryStandard dictionaryStandard)
        {
            string standartId = dictionaryStandard.AddCachedShape(padShape.Geometry as IStandard);
            var pad = (PcbProcessing.Objects.BoardPad.BoardPad) padShape.Pad;
            var rotation = padShape.Pad.Rotation;
            var holeRotation = padShape.Pad.HoleRotation;
            // Because & binds tighter than ||, hole rotation is used on internal plane layers, or
            // on solder-mask layers when the mask expands from the hole edge. All other layers use
            // the pad rotation. The & evaluates both operands.
            var finalRotation = 
            padShape.Layer is BoardInternalPlaneLayer || 
            padShape.Pad.IsSolderMaskExpansionFromHoleEdgeWithRule & padShape.Layer.LayerType == BoardLayerType.SolderMask
            ? holeRotation : rotation;
            // The offset is always rotated by the pad rotation, even when the Xform uses the hole
            // rotation.
            BoardPoint adjustedPoint = AdjustPadOffset(rotation, padShape.PadOffset);
            var result = new LayerPadType
            {
                LayerRef = padShape.Layer.Name,
                Location = pad.Location + adjustedPoint,
                Item = new StandardPrimitiveRefType
                {
                    id = standartId
                },
                Xform = new XformType
                {
                    rotation = finalRotation,
                    rotationSpecified = finalRotation != 0.0
                }
            };
            // A pad without a component gets no PinRef.
            if (pad.Component != null)
            {
                result.PinRef = new PinRefType
                {
                    componentRef = pad.Component.Designator,
                    pin = pad.Name
                };
            }
            return result;
        }

        private static LayerPadType ParseCircleShape(Circle circleShape, string layerRef, IDictionaryStandard dictionaryStandard)
        {
            string shapeStandardId = null;
            BoardPoint basePoint = null;
            // Circles are placed at their center point, and via entries carry no Xform. A null
            // shape, or a null id from the dictionary, throws before basePoint is read.
            if (circleShape != null)
            {
                shapeStandardId = dictionaryStandard.AddCachedShape(circleShape);
                basePoint = circleShape.CenterPoint;
            }
            if (shapeStandardId == null)
            {
                throw new Exception("Unexpected ViaPad shape type.");
            }
            return new LayerPadType
            {
                LayerRef = layerRef,
                Location = new LocationType
                {
                    x = basePoint.X,
                    y = basePoint.Y
                },
                Item = new StandardPrimitiveRefType
                {
                    id = shapeStandardId
                }
            };
        }
    }
}
