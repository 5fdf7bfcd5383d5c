/*
 * Describes a component package. Its name, type, pin-one pin and orientation, height and comment
 * are attributes. Optional outline, pickup point, land pattern, silkscreen and assembly drawing
 * follow as child elements, then the pins.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    [DebuggerDisplay("{Name}")]
    public class PackageType
    {
        [XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [XmlAttributeAttribute("type")]
        public PackageTypeType Type { get; set; }

        [XmlAttributeAttribute("pinOne")]
        public string PinOne { get; set; }

        [XmlAttributeAttribute("pinOneOrientation")]
        public PinOneOrientationType PinOneOrientation { get; set; }

        /// <summary>
        /// The height is always written, and an absent height reads as 0.
        /// </summary>
        [XmlAttributeAttribute("height")]
        public double Height { get; set; }

        [XmlAttributeAttribute("comment")]
        public string Comment { get; set; }

        public OutlineType Outline { get; set; }

        /// <summary>
        /// Written as an element named PickupPoint that carries location data.
        /// </summary>
        public LocationType PickupPoint { get; set; }

        public LandPatternType LandPattern { get; set; }

        public SilkScreenType SilkScreen { get; set; }

        public AssemblyDrawingType AssemblyDrawing { get; set; }

        /// <summary>
        /// Each Pin element sits directly under the package, with no wrapper.
        /// </summary>
        [XmlElementAttribute("Pin")]
        public PinType[] Pins { get; set; }
    }

}
