/*
 * Serializes a LayerFeature element: a layer name in the layerRef attribute and the Set elements
 * drawn on that layer, one element per list entry. The debugger shows the layer name for each
 * instance.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("LayerFeature", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    [DebuggerDisplay("{LayerRef}")]
    public class LayerFeatureType {
        
        private string layerRefField;

        /// <summary>
        /// Null until assigned; a null list writes no Set elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Set")]
        public List<SetType> Set { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("layerRef")]
        public string LayerRef
        {
            get
            {
                return this.layerRefField;
            }
            set
            {
                this.layerRefField = value;
            }
        }
    }
}
