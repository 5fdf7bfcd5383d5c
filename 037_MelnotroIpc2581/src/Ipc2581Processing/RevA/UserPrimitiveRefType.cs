/*
 * Maps a UserPrimitiveRef element whose only content is an id attribute. The property is named ID
 * in code but id in XML.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("UserPrimitiveRef", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class UserPrimitiveRefType {
        
        /// <summary>
        /// Null leaves the id attribute out on write.
        /// </summary>
        private string idField;

        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}
