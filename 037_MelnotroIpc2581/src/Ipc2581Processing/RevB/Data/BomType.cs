/*
 * Maps a bill of materials as a name attribute, one header and repeated BomItem children in list
 * order.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerDisplay("{Name}")]
    public class BomType
    {
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }
        
        public BomHeaderType BomHeader { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("BomItem")]
        public List<BomItemType> BomItems { get; set; }
    }
}
