/*
 * Maps a File element with a name attribute and a crc attribute, both strings. FirmwareType holds
 * one as its File child.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("File", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class FileType {
        
        private string crcField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// The checksum stays as text. Nothing here computes it or compares it with any file
        /// content, and a null crc is omitted on write.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string crc {
            get {
                return this.crcField;
            }
            set {
                this.crcField = value;
            }
        }
    }
}
