/*
 * Maps an RGB colour as three byte attributes.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerDisplay("{R}:{G}:{B}")]
    public class ColorType
    {
        /// <summary>
        /// Each channel is a byte, so the read accepts only 0 to 255 and fails on larger or
        /// negative text.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("r")]
        public byte R { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("g")]
        public byte G { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("b")]
        public byte B { get; set; }
    }
}
