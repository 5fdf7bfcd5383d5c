using Melnotro.Ipc2581.PcbProcessing.Objects;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardPad;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives;
using static Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives.BoardVia;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;

using System;

using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    /// <summary>
    /// This class contains the Parse extension method that creates a LayerPad object based off of the parameter.
    /// The LayerPadType object and it's subobjects map to the LayerPad section of the IPC2581 XSD.
    /// </summary>
    public static class LayerPadExtensions
    {
        /// <summary>
        /// This function creates a LayerPad object based off the ViaSolderMask.
        /// </summary>
        ///
        /// <param name="args"> The ExternalData class holds the data such as layernames and dictionarystandard needed to create a LayerPad. </param>
        /// <param name="viaSolderMask"> The BoardViaSolderMask object that the LayerPad object mapps off of. </param>
        /// <returns>
        ///     A LayerPadType object that contains the following:
        ///         LayerRef:       The layer of the Pad provided in the BoardViaSolderMask.
        ///         Location:       The location of the Pad.
        ///         Feature:
        ///             Id:         The foreign key that points back to the neccesary StandardPrimitive in the DictionaryStandard.
        /// </returns>
        public static LayerPadType Parse(ParseArguments args, BoardViaSolderMask viaSolderMask)
        {
            // The via solder mask shape must be a Circle. Any other shape reaches ParseCircleShape
            // as null and throws.
            var viaPlacement = viaSolderMask.Placement;
            var padShape = viaPlacement.Shape;

            var circleShape = padShape as Circle;
            return ParseCircleShape(args, circleShape, viaPlacement.Layer.Name);
        }

        /// <summary>
        /// This function creates a LayerPad object based off the ViaPad.
        /// </summary>
        ///
        /// <param name="args"> The ExternalData class holds the data such as layernames and dictionarystandard needed to create a LayerPad. </param>
        /// <param name="viaPad"> The BoardViaPad object that the LayerPad object mapps off of. </param>
        /// <returns>
        ///     A LayerPadType object that contains the following:
        ///         LayerRef:       The layer of the Pad provided in the BoardViaPad.
        ///         Location:       The location of the Pad.
        ///         Feature:
        ///             Id:         The foreign key that points back to the neccesary StandardPrimitive in the DictionaryStandard.
        /// </returns>
        public static LayerPadType Parse(ParseArguments args, BoardViaPad viaPad)
        {
            // Via pads follow the same rule: only Circle shapes are accepted, and anything else
            // throws.
            var viaPlacement = viaPad.Placement;
            var padShape = viaPlacement.Shape;

            var circleShape = padShape as Circle;
            return ParseCircleShape(args, circleShape, viaPlacement.Layer.Name);
        }

        /// <summary>
        /// This function creates a LayerPad object based off the ViaThermal.
        /// </summary>
        ///
        /// <param name="args"> The ExternalData class holds the data such as layernames and dictionarystandard needed to create a LayerPad. </param>
        /// <param name="viaThermal"> The BoardViaThermal object that the LayerPad object mapps off of. </param>
        /// <returns>
        ///     A LayerPadType object that contains the following:
        ///         LayerRef:       The layer of the Pad provided in the BoardViaThermal.
        ///         Location:       The location of the Pad.
        ///         Feature:
        ///             Id:         The foreign key that points back to the neccesary StandardPrimitive in the DictionaryStandard.
        /// </returns>
        public static LayerPadType Parse(ParseArguments args, BoardViaThermal viaThermal)
        {
            var viaPlacement = viaThermal.Placement;
            var padShape = viaPlacement.Shape;

            // Thermal shapes may be any IStandard shape, not only circles. The location written is
            // the shape's BasePoint rather than a centre point. A null id from the dictionary
            // throws below.
            var standardPrimitiveID = args.IPC2581Type.Content.DictionaryStandard.AddStandardShape(args, padShape as IStandard);

            var locationPoint = padShape.BasePoint;

            if (standardPrimitiveID == null)
                throw new Exception("Unexpected ViaPad shape type.");

            return new LayerPadType
            {
                LayerRef = viaPlacement.Layer.Name,
                Location = new LocationType { X = locationPoint.X, Y = locationPoint.Y },
                Feature = new StandardPrimitiveRefType { Id = standardPrimitiveID },
            };
        }

        /// <summary>
        /// Rotates the offset counter-clockwise by rotation degrees about the origin and rounds
        /// each coordinate to a whole internal unit. For example, rotating 90 degrees turns (100,
        /// 0) into (0, 100); the tiny cosine term rounds away. Convert.ToInt32 rounds halves to
        /// even and throws OverflowException outside the Int32 range. At a rotation of exactly 0,
        /// the same instance is returned unrounded.
        /// </summary>
        public static BoardPoint AdjustPadOffset(double rotation, BoardPoint padOffset)
        {

            if (rotation == 0)
                return padOffset;


            double circleAngle = Math.PI * rotation / 180;
            double sin = Math.Sin(circleAngle);
            double cos = Math.Cos(circleAngle);

            var newX = Convert.ToInt32(padOffset.X.MelnotroInternalValue * cos - padOffset.Y.MelnotroInternalValue * sin);
            var newY = Convert.ToInt32(padOffset.Y.MelnotroInternalValue * cos + padOffset.X.MelnotroInternalValue * sin);

            return new BoardPoint(new InternalMeasure(newX),new InternalMeasure(newY));
        }



        /// <summary>
        /// This function creates a LayerPad object based off the BoardPadShapeOnLayer.
        /// </summary>
        ///
        /// <param name="args"> The ExternalData class holds the data such as layernames and dictionarystandard needed to create a LayerPad. </param>
        /// <param name="padShape"> The BoardPadShapeOnLayer object that the LayerPad object mapps off of. </param>
        /// <returns>
        ///     A LayerPadType object that contains the following:
        ///         LayerRef:       The layer of the Pad provided in the BoardPadShapeOnLayer.
        ///         Location:       The location of the PadFeature.
        ///         PinRef:
        ///             ComponentRef:   The designator of the component that owns the pad.
        ///             Pin:            The name of the pad.
        ///         Feature:
        ///             Id:         The foreign key that points back to the neccesary StandardPrimitive in the DictionaryStandard.
        /// </returns>
        public static LayerPadType Parse(ParseArguments args, BoardPadShapeOnLayer padShape)
        {
            //The standard shape shld not take into alternate design mode, as Pad.IsAlternateDesignEnabled will
            //instruct the exporter to write out PlatedHole or NonPlatedHole when appropriate.
            var standardPadShape = args.IPC2581Type.Content.DictionaryStandard.AddStandardShape(args, padShape.Geometry as IStandard);

            // The direct cast requires Pad to be a BoardPad, otherwise InvalidCastException is
            // thrown.
            BoardPad boardPad = (BoardPad)padShape.Pad;

            double padRotation = padShape.Pad.Rotation;

            double padHoleRotation = padShape.Pad.HoleRotation;

            double xformRotation =
                //Oval soldermask/paste Polygons (Regions in Melnotro) should
                //always be drawn with 0 rotation in internal plane/MultiLayer,
                //in order to reproduce correct shape of their entires.
                //Such incorrect xformRotation seems only apply to oval shape.
                //Oval soldermask/paste Polygons (Regions in Melnotro) should
                //always be drawn with same rotation as the component's designator ROTATION,
                //in order to make Melnotro (&Pads?) be able to load the data back corrctly. 
                padShape.Layer is BoardInternalPlaneLayer ||
                    (boardPad.IsSolderMaskExpansionFromHoleEdgeWithRule & padShape.Layer.LayerType == BoardLayerType.SolderMask)
                //See the comments with BoardPad.InsertIn.
                ? padHoleRotation
                : padRotation;
            // The offset is always rotated by the pad rotation, even when Xform uses the hole
            // rotation.
            BoardPoint adjustedPadOffset = AdjustPadOffset(padRotation, padShape.PadOffset);
            var layerPad = new LayerPadType
            {
                LayerRef = padShape.Layer.Name,
                Location = LocationExtensions.Parse(boardPad.Location + adjustedPadOffset),
                Feature = new StandardPrimitiveRefType { Id = standardPadShape },
                Xform = new XformType { Rotation = xformRotation }
            };

            // PinRef is written only for pads owned by a component. Free pads get no PinRef.
            if (boardPad.Component != null)
            {
                layerPad.PinRef = new PinRefType
                {
                    ComponentRef = boardPad.Component.Designator,
                    Pin = boardPad.Name
                };
            }

            return layerPad;
        }

        /// <summary>
        /// Shared by the via overloads. A null circle leaves the id null and throws. The pad is
        /// located at the circle's centre.
        /// </summary>
        private static LayerPadType ParseCircleShape(ParseArguments args, Circle circleShape, string layerRef)
        {
            string standardPrimitiveID = null;
            BoardPoint circleCenterPoint = null;

            if (circleShape != null)
            {
                standardPrimitiveID = args.IPC2581Type.Content.DictionaryStandard.AddStandardShape(args, circleShape);
                circleCenterPoint = circleShape.CenterPoint;
            }

            if (standardPrimitiveID == null)
                throw new Exception("Unexpected ViaPad shape type.");

            return new LayerPadType
            {
                LayerRef = layerRef,
                Location = new LocationType { X = circleCenterPoint.X, Y = circleCenterPoint.Y },
                Feature = new StandardPrimitiveRefType { Id = standardPrimitiveID }
            };
        }
    }
}
