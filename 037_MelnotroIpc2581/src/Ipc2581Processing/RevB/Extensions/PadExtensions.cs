/*
 * Builds one placed pad for a single pad shape on a layer. It registers the shape as a standard
 * primitive and refers to it by the returned id, places the pad at its location plus an offset
 * adjusted for rotation, and links the pad to its component pin when it has one.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    using Data;
    using PcbProcessing.Objects;
    using PcbProcessing.Objects.BoardPad;
    using PcbProcessing.Objects.BoardLayers;

    public static class PadExtensions
    {
        public static PadType Parse(ParseArguments args, BoardPadShapeOnLayer padShape)
        {
            string standardId = DictionaryStandardExtensions.AddStandardShape(
                args.IPC2581Type.Content.DictionaryStandard,
                args,
                padShape.Geometry as PcbProcessing.Objects.Shapes.IStandard);

            var boardPad = (BoardPad)padShape.Pad;
            var rotation = padShape.Pad.Rotation;
            var holeRotation = padShape.Pad.HoleRotation;
            // Hole rotation is used for internal plane layers, and for solder mask layers when the
            // mask expansion is measured from the hole edge; all other layers use the pad
            // rotation.
            var padLayerRotation = padShape.Layer is BoardInternalPlaneLayer || padShape.Pad.IsSolderMaskExpansionFromHoleEdgeWithRule &
                (padShape.Layer.LayerType == BoardLayerType.SolderMask) ? holeRotation : rotation;
            var padOffset = LayerPadExtensions.AdjustPadOffset(rotation, padShape.PadOffset);
            var pad = new PadType
            {
                Location = LocationExtensions.Parse(boardPad.Location + padOffset),
                Feature = new StandardPrimitiveRefType
                {
                    Id = standardId // Padshape 
                },
                Xform = new XformType { Rotation = padLayerRotation }
            };

            // A free pad with no component gets no pin reference.
            if(boardPad.Component != null)
            {
                pad.PinRef = new PinRefType
                {
                    ComponentRef = boardPad.Component.Designator,
                    Pin = boardPad.Name
                };
            }

            return pad;
        }
    }
}
