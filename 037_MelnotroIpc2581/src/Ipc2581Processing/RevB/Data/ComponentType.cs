/*
 * Maps a placed component. Its attributes are designator, package, part, layer, mount type,
 * weight, height and standoff; its children are nonstandard attributes, a transform and a
 * location.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerDisplay("{RefDes}")]
    public class ComponentType
    {
        [System.Xml.Serialization.XmlAttributeAttribute("refDes")]
        public string RefDes { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("packageRef")]
        public string PackageRef { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("part")]
        public string Part { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("layerRef")]
        public string LayerRef { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("mountType")]
        public MountType MountType { get; set; }
        
        /// <summary>
        /// Weight, height and standoff are value types and are always written, as zero when unset.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("weight")]
        public double Weight { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("height")]
        public double Height { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("standoff")]
        public double Standoff { get; set; }
        
        /// <summary>
        /// Written as repeated NonstandardAttribute children, with no wrapper.
        /// </summary>
        [XmlElement("NonstandardAttribute")]
        public NonstandardAttributeType[] NonstandardAttributes { get; set; }
        
        public XformType Xform { get; set; }
        
        public LocationType Location { get; set; }
    }
}
