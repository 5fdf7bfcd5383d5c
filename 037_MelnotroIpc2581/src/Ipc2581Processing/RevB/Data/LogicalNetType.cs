/*
 * Maps a logical net element for XmlSerializer: its name and net class become attributes, while
 * nonstandard attributes and pin references are read from repeated child elements. In the debugger
 * the net shows by its name.
 */
using System.Diagnostics;
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    [DebuggerDisplay("{Name}")]
    public class LogicalNetType
    {
        [XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [XmlAttributeAttribute("netClass")]
        public NetClassType NetClass { get; set; }

        [XmlElementAttribute("NonstandardAttribute")]
        public NonstandardAttributeType[] NonstandardAttribute { get; set; }

        /// <summary>
        /// Each PinRef child sits directly under the net, with no wrapper element, and is gathered
        /// into this array.
        /// </summary>
        [XmlElementAttribute("PinRef")]
        public PinRefType[] PinRef { get; set; }
    }
}
