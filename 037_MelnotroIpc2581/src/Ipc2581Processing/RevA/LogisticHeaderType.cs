/*
 * Maps the LogisticHeader element as three arrays of Role, Enterprise and Person children. Each
 * array is written as repeated elements directly under the header, with no wrapper element.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;

    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("LogisticHeader", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class LogisticHeaderType {
        
        private EnterpriseType[] enterpriseField;
        
        private PersonType[] personField;
        
        private RoleType[] roleField;

        /// <summary>
        /// Property order sets element order on write: every Role comes before every Enterprise,
        /// and those come before every Person. A null array writes no elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Role")]
        public RoleType[] Role {
            get {
                return this.roleField;
            }
            set {
                this.roleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Enterprise")]
        public EnterpriseType[] Enterprise {
            get {
                return this.enterpriseField;
            }
            set {
                this.enterpriseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Person")]
        public PersonType[] Person {
            get {
                return this.personField;
            }
            set {
                this.personField = value;
            }
        }
    }
}
