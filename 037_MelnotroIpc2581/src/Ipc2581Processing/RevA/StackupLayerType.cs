/*
 * Describes one StackupLayer element. Its attributes name a layer or group and give its material,
 * thickness, optional weight, coating and comment. It also holds a mixed list of typed attribute
 * elements. The debugger shows each instance by its layerOrGroupRef.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.Collections.Generic;
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("StackupLayer", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    [DebuggerDisplay("{LayerOrGroupRef}")]
    public partial class StackupLayerType {    
        /// <summary>
        /// Each child element name picks the class created on reading, and the runtime type picks
        /// the element name on writing. An object of any other type in the list makes serialization
        /// fail. The list keeps document order, so different kinds stay interleaved.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DoubleAttribute", typeof(DoubleAttributeType))]
        [System.Xml.Serialization.XmlElementAttribute("BooleanAttribute", typeof(BooleanAttributeType))]
        [System.Xml.Serialization.XmlElementAttribute("NonstandardAttribute", typeof(NonstandardAttributeType))]
        [System.Xml.Serialization.XmlElementAttribute("IntegerAttribute", typeof(IntegerAttributeType))]
        [System.Xml.Serialization.XmlElementAttribute("TextAttribute", typeof(TextAttributeType))]
        [System.Xml.Serialization.XmlElementAttribute("OptionAttribute", typeof(OptionAttributeType))]
        public List<object> Items {get; set;}
        [XmlAttribute("layerOrGroupRef")]
        public string LayerOrGroupRef {get; set;}
        [XmlAttribute("materialType")]
        public string MaterialType {get; set;}
        [XmlAttribute("thickness")]
        public double Thickness { get; set;}
        [XmlAttribute("weight")]
        public double Weight { get; set; }
        /// <summary>
        /// Set this to true along with Weight, or the weight attribute is not written. Reading sets
        /// it to true when the attribute is present.
        /// </summary>
        [XmlIgnore]
        public bool WeightSpecified {get; set;}
        [XmlAttribute("coating")]
        public string Coating { get; set;}
        [XmlAttribute("comment")]
        public string Comment { get; set;}        
    }
}
