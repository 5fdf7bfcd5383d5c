/*
 * Maps a VplComponent element, which ties a component reference, a BOM item reference and a VPL
 * package reference to an unwrapped list of CadVmpn children. All three references are string
 * attributes that are omitted when null.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable, DesignerCategory("code"), XmlRoot("VplComponent", Namespace="http://webstds.ipc.org/2581", IsNullable=false), XmlType(Namespace="http://webstds.ipc.org/2581")]
    public class VplComponentType
    {
        private string bomItemRefField;
        private CadVmpnType[] cadVmpnField;
        private string componentRefField;
        private string vplPackageRefField;

        /// <summary>
        /// Each entry becomes a sibling CadVmpn element, whose own flags decide which candidate is
        /// qualified or chosen.
        /// </summary>
        [XmlElement("CadVmpn")]
        public CadVmpnType[] CadVmpn
        {
            get
            {
                return this.cadVmpnField;
            }
            set
            {
                this.cadVmpnField = value;
            }
        }

        /// <summary>
        /// Plain string references; the serializer does not check that they resolve.
        /// </summary>
        [XmlAttribute]
        public string componentRef
        {
            get
            {
                return this.componentRefField;
            }
            set
            {
                this.componentRefField = value;
            }
        }

        [XmlAttribute]
        public string bomItemRef
        {
            get
            {
                return this.bomItemRefField;
            }
            set
            {
                this.bomItemRefField = value;
            }
        }

        [XmlAttribute]
        public string vplPackageRef
        {
            get
            {
                return this.vplPackageRefField;
            }
            set
            {
                this.vplPackageRefField = value;
            }
        }
    }
}
