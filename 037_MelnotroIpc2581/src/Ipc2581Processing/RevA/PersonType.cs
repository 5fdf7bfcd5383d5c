/*
 * Maps a Person element whose data lives entirely in attributes. Each Pascal-case property carries
 * an explicit lower-case XML name. Reference attributes hold ids of other elements as plain text,
 * and a public key travels as base64. Null strings and a null key array are left out of the
 * written element.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;

    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Person", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class PersonType {
        
        private string nameField;
        
        /// <summary>
        /// Holds the id of an enterprise as plain text; nothing in this class checks that an
        /// Enterprise with that id exists.
        /// </summary>
        private string enterpriseRefField;
        
        private string titleField;
        
        private string emailField;
        
        private string phoneField;
        
        private string faxField;
        
        private string mailstopField;
        
        /// <summary>
        /// Raw key bytes; conversion to and from text happens only at serialization, through the
        /// base64Binary data type on the property.
        /// </summary>
        private byte[] publicKeyField;
        
        private string roleRefField;

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("enterpriseRef")]
        public string EnterpriseRef {
            get {
                return this.enterpriseRefField;
            }
            set {
                this.enterpriseRefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("title")]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("email")]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("phone")]
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("fax")]
        public string Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("mailstop")]
        public string Mailstop {
            get {
                return this.mailstopField;
            }
            set {
                this.mailstopField = value;
            }
        }
        
        /// <summary>
        /// The serializer encodes this array as base64 attribute text on write and decodes it on
        /// read; a null array omits the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("publicKey", DataType="base64Binary")]
        public byte[] PublicKey {
            get {
                return this.publicKeyField;
            }
            set {
                this.publicKeyField = value;
            }
        }
        
        /// <summary>
        /// Holds a role id as plain text, linking this person to a Role element by value only; no
        /// lookup happens here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("roleRef")]
        public string RoleRef {
            get {
                return this.roleRefField;
            }
            set {
                this.roleRefField = value;
            }
        }
    }
}
