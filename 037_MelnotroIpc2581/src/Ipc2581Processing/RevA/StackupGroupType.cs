/*
 * Represents one StackupGroup element: a name, a thickness with plus and minus tolerances, and
 * repeated StackupLayer children collected into a list. StackupType keeps these objects in its
 * StackupGroup list.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    using System.Collections.Generic;
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("StackupGroup", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class StackupGroupType {  
        [XmlElement("StackupLayer")]
        public List<StackupLayerType> StackupLayer { get; set; }
        [XmlAttribute("name")]
        public string Name {get; set;}
        /// <summary>
        /// The thickness is stored as given. Nothing here compares it with the layer thicknesses.
        /// It and both tolerances are always written, as 0 when unset.
        /// </summary>
        [XmlAttribute("thickness")]
        public double Thickness { get; set;}
        [XmlAttribute("tolPlus")]
        public double TolPlus { get; set;}
        [XmlAttribute("tolMinus")]
        public double TolMinus { get; set; }
    }
}
