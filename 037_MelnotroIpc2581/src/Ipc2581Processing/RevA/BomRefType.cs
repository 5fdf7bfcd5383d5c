/*
 * Maps a BomRef element in the IPC-2581 namespace to an object that XmlSerializer can read and
 * write, with a single name attribute as its only data.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("BomRef", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class BomRefType {
        
        private string nameField;
        
        /// <summary>
        /// The attribute is written only when name is non-null, and a BomRef element without it
        /// reads back with name as null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}
