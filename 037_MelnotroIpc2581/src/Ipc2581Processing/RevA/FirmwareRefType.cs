/*
 * Represents a FirmwareRef element whose only data is an id string. It is the alternative to
 * CachedFirmwareType in FirmwareType.Item.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("FirmwareRef", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class FirmwareRefType {
        
        private string idField;
        
        /// <summary>
        /// A null id is omitted from the output. Nothing here resolves the id to any other object.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}
