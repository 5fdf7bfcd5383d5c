/*
 * Maps an approved-vendor list as a name attribute, one header child and repeated AvlItem
 * children.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerDisplay("{Name}")]
    public class AvlType
    {
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        public AvlHeaderType AvlHeader { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("AvlItem")]
        public AvlItemType[] AvlItems { get; set; }
    }
}
