/*
 * Holds a board stackup. It has repeated StackupGroup children in a list, an optional
 * StackupImpedance child, and attributes for overall thickness, tolerances and whereMeasured.
 * CadDataType holds one as its Stackup.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Stackup", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class StackupType {        
        [XmlElement("StackupGroup")]
        public List<StackupGroupType> StackupGroup { get; set; }
        [XmlElement("StackupImpedance")]
        public StackupImpedanceType StackupImpedance { get; set;}
        /// <summary>
        /// None of these has a Specified flag, so the three doubles and WhereMeasured are always
        /// written, as 0 or the default when unset.
        /// </summary>
        [XmlAttribute("overallThickness")]
        public double OverallThickness { get; set;}
        [XmlAttribute("tolPlus")]
        public double TolPlus { get; set; }
        [XmlAttribute("tolMinus")]
        public double TolMinus { get; set; }
        [XmlAttribute("whereMeasured")]
        public whereMeasuredType WhereMeasured { get; set; }            
    }
}
