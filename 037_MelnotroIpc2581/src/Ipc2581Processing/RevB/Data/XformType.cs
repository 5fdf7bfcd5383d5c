/*
 * Holds a placement transform (offset, rotation, mirror flag and scale) that is read from and
 * written to XML attributes. An attribute whose value equals its DefaultValue is left out when
 * written.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    // This class is a implementaton of the transformation XML type schema type "XformType" in IPC-2581.
    [DebuggerDisplay("X:{XOffset} Y:{YOffset} Angle:{Rotation} Mirror:{Mirror} Scale:{Scale}")]
    public class XformType
    {
        public XformType()
        {
            // Scale starts at 1, so an element with no scale attribute keeps unit scale when read,
            // because the serializer does not apply DefaultValue on input.
            Scale = 1;
        }

        [DefaultValue(0)]
        [XmlAttribute("xOffset")]
        public double XOffset { get; set; }

        [XmlAttribute("yOffset")]
        [DefaultValue(0)]
        public double YOffset { get; set; }

        [XmlAttribute("rotation")]
        [DefaultValue(0)]
        public double Rotation { get; set; }

        [XmlAttribute("mirror")]
        [DefaultValue(false)]
        public bool Mirror { get; set; }

        [DefaultValue(1)]
        [XmlAttribute("scale")]
        public double Scale { get; set; }
    }
}
