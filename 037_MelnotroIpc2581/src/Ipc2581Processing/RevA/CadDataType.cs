/*
 * Sits at the top of the CAD data tree read by XmlSerializer. Repeated Layer and Step elements
 * fill two lists, and a single Stackup element fills one object. In the debugger, an instance
 * shows its layer count.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Diagnostics;
    
    [System.SerializableAttribute()]
    [DebuggerDisplay("Layers Count = {Layers.Count}")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("CadData", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class CadDataType {
        /// <summary>
        /// There is no wrapper element, so each Layer child becomes one list entry, kept in
        /// document order.
        /// </summary>
        [XmlElement("Layer")]
        public List<LayerType> Layers { get; set;}
        [XmlElement("Stackup")]
        public StackupType Stackup { get; set;}
        [XmlElement("Step")]
        public List<StepType> Steps{ get; set;}
    }
}
