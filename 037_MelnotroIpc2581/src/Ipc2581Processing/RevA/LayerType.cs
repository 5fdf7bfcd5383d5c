/*
 * Describes one Layer element. Its name, function, side and polarity are attributes. It also has
 * an optional Span child giving a layer range and repeated DrillTool children. CadDataType
 * collects these objects in its Layers list, and the debugger shows each one by its name.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    using System.Diagnostics;
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Layer", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    [DebuggerDisplay("{Name}")]
    public partial class LayerType {    
        [XmlElement("Span")]
        public SpanType Span {get; set;}
        [XmlElement("DrillTool")]
        public DrillToolType[] DrillTools { get; set;}
        [XmlAttribute("name")]
        public string Name { get; set;}
        /// <summary>
        /// LayerFunction, Side and Polarity have no Specified flags, so all three are always
        /// written, even when they were never set.
        /// </summary>
        [XmlAttribute("layerFunction")]
        public layerFunctionType LayerFunction{ get; set;}
        [XmlAttribute("side")]
        public sideType Side{ get; set;}
        [XmlAttribute("polarity")]
        public polarityType Polarity { get; set;}
    }
}
