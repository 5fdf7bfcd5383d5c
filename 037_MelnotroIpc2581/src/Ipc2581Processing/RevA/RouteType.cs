/*
 * Serializes a Route element: a net name attribute and the LayerFeature elements that belong to
 * it, one element per array entry. It only holds data; a null array writes no LayerFeature
 * elements.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Route", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class RouteType {
        
        /// <summary>
        /// An array, not a list, so adding a layer feature means replacing the whole array.
        /// </summary>
        private LayerFeatureType[] layerFeatureField;
        
        private string netField;
        
        [System.Xml.Serialization.XmlElementAttribute("LayerFeature")]
        public LayerFeatureType[] LayerFeature {
            get {
                return this.layerFeatureField;
            }
            set {
                this.layerFeatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("net")]
        public string Net {
            get {
                return this.netField;
            }
            set {
                this.netField = value;
            }
        }
    }
}
