/*
 * Describes a Firmware element with four parts: a program name attribute, a program version
 * attribute, an optional File child, and one Item child. The Item child is either a CachedFirmware
 * element or a FirmwareRef element. RefDesType keeps these objects in its Firmware array.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Firmware", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class FirmwareType {
        
        private FileType fileField;
        
        private object itemField;
        
        private string progNameField;
        
        private string progVersionField;
        
        /// <summary>
        /// This property has no XML attribute, so XmlSerializer maps it to a child element named
        /// File in the IPC-2581 namespace. A null File writes no element.
        /// </summary>
        public FileType File {
            get {
                return this.fileField;
            }
            set {
                this.fileField = value;
            }
        }
        
        /// <summary>
        /// On reading, the element name chooses which of the two types is created. On writing, the
        /// runtime type of Item picks the element name, and an object of any other type makes
        /// serialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CachedFirmware", typeof(CachedFirmwareType))]
        [System.Xml.Serialization.XmlElementAttribute("FirmwareRef", typeof(FirmwareRefType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string progName {
            get {
                return this.progNameField;
            }
            set {
                this.progNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string progVersion {
            get {
                return this.progVersionField;
            }
            set {
                this.progVersionField = value;
            }
        }
    }
}
