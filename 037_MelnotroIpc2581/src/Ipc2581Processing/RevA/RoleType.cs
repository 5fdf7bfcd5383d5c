/*
 * Maps a Role element built from five attributes: an id other elements refer to, a role function
 * enum, a description, a base64 public key and an authority string. Reference-typed values are
 * omitted when null. The enum is a value type with no Specified companion, so it is written every
 * time.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;

    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Role", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class RoleType {
        
        private string authorityField;
        
        private string descriptionField;
        
        private string idField;
        
        private byte[] publicKeyField;
        
        /// <summary>
        /// Enum backing value; never null, so an unset role holds the enum's zero value.
        /// </summary>
        private roleFunctionType roleFunctionField;

        /// <summary>
        /// Target of the roleRef text held by Person; matching is by string value only.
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

        /// <summary>
        /// Always emitted on write, using the zero value of roleFunctionType when it was never
        /// assigned.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public roleFunctionType roleFunction {
            get {
                return this.roleFunctionField;
            }
            set {
                this.roleFunctionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        /// <summary>
        /// Serialized as base64 text; a null array leaves the attribute out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="base64Binary")]
        public byte[] publicKey {
            get {
                return this.publicKeyField;
            }
            set {
                this.publicKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string authority {
            get {
                return this.authorityField;
            }
            set {
                this.authorityField = value;
            }
        }
    }
}
