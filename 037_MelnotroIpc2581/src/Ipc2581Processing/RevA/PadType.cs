/*
 * Maps a Pad element and builds one from a pad shape on a board layer. Parse registers the pad
 * geometry with the shared dictionary to get a reference id, then picks a rotation for that layer
 * and places the pad at its location plus an offset adjusted by the pad's rotation. It adds a
 * PinRef only when the pad belongs to a component. The serialized pad therefore points to a shape
 * in the dictionary instead of carrying its own geometry.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using Melnotro.Ipc2581.Ipc2581Processing.RevA.Extensions;
    using Melnotro.Ipc2581.PcbProcessing.Objects;
    using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
    using Melnotro.Ipc2581.PcbProcessing.Objects.BoardPad;
    using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable, DesignerCategory("code"), XmlRoot("Pad", Namespace="http://webstds.ipc.org/2581", IsNullable=false), XmlType(Namespace="http://webstds.ipc.org/2581")]
    public class PadType
    {
        private StandardPrimitiveRefType itemField;
        private LocationType locationField;
        private PinRefType pinRefField;
        private XformType xformField;

        public static PadType Parse(BoardPadShapeOnLayer padShape, IDictionaryStandard dictionaryStandard)
        {
            // The geometry is cast with "as", so a geometry that is not IStandard is passed on as
            // null. The returned id links this pad to the dictionary entry.
            string id = dictionaryStandard.AddCachedShape(padShape.Geometry as IStandard);

            // add rotation to chosen layer pad
            var boardPad = padShape.Pad;
            // Yields null when the pad is not that concrete BoardPad type or has no component, and
            // then no PinRef is added. padShape.Pad itself must not be null, because Rotation is
            // read from it next.
            var component = (boardPad as Melnotro.Ipc2581.PcbProcessing.Objects.BoardPad.BoardPad)?.Component;
            var boardPadRotation = boardPad.Rotation;
            var boardPadHoleRotation = boardPad.HoleRotation;
            var currentLayer = padShape.Layer;
            // need to add rotation for inner plane layers where we use hole rotation
            var rotation = currentLayer is BoardInternalPlaneLayer || (boardPad.IsSolderMaskExpansionFromHoleEdgeWithRule && currentLayer.LayerType == BoardLayerType.SolderMask) ? boardPadHoleRotation : boardPadRotation;
            var offset = padShape.PadOffset;

            // The offset is always adjusted by the pad's own rotation, even when the hole rotation
            // was chosen above for the Xform.
            var adjOffset = boardPadRotation.AdjustPadOffset(offset);

            // When rotation is 0, rotationSpecified is false and the rotation attribute is
            // omitted; a rotation of 90 is written.
            var padType = new PadType
            {
                Location = boardPad.Location + adjOffset,
                Item = new StandardPrimitiveRefType { id = id },
                Xform = new XformType { rotation = rotation, rotationSpecified = rotation != 0, }
            };

            // The component designator and pad name become the PinRef's componentRef and pin.
            if (component != null)
            {
                padType.PinRef = new PinRefType { componentRef = component.Designator, pin = boardPad.Name };
            }

            return padType;
        }

        public XformType Xform
        {
            get
            {
                return this.xformField;
            }
            set
            {
                this.xformField = value;
            }
        }

        public LocationType Location
        {
            get
            {
                return this.locationField;
            }
            set
            {
                this.locationField = value;
            }
        }

        /// <summary>
        /// Serialized under the element name StandardPrimitiveRef rather than Item.
        /// </summary>
        [XmlElement("StandardPrimitiveRef")]
        public StandardPrimitiveRefType Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        /// <summary>
        /// Left null for pads without a component, in which case no PinRef element is written.
        /// </summary>
        public PinRefType PinRef
        {
            get
            {
                return this.pinRefField;
            }
            set
            {
                this.pinRefField = value;
            }
        }
    }
}
