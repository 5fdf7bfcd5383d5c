/*
 * Models a Span element whose fromLayer and toLayer attributes name the two ends of a layer range.
 * LayerType holds one as its Span child, and the names are not resolved to LayerType objects here.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Span", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class SpanType {    
        [XmlAttribute("fromLayer")]
        public string FromLayer {get; set;}
        [XmlAttribute("toLayer")]
        public string ToLayer { get; set;}
    }
}
