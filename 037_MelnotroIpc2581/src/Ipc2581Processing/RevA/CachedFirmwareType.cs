/*
 * Wraps a CachedFirmware element whose single hexEncodedBinary attribute carries firmware content
 * as a hex string. It is one of the two element choices for FirmwareType.Item.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("CachedFirmware", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class CachedFirmwareType {
        
        private string hexEncodedBinaryField;
        
        /// <summary>
        /// The content stays as raw text and is not decoded into bytes here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string hexEncodedBinary {
            get {
                return this.hexEncodedBinaryField;
            }
            set {
                this.hexEncodedBinaryField = value;
            }
        }
    }
}
