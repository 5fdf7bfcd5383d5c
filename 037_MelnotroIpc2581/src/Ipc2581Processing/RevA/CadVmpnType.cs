/*
 * Maps one CadVmpn element of the standard's XML namespace to an object that XmlSerializer can
 * read and write. It carries four string attributes for part numbers and vendors, and two boolean
 * flags. A string attribute is left out of the output when its value is null. Each boolean is
 * paired with an XmlIgnore'd Specified flag that decides whether the serializer writes it, so
 * "false" and "absent" stay distinct after a round trip.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable, DesignerCategory("code"), XmlRoot("CadVmpn", Namespace="http://webstds.ipc.org/2581", IsNullable=false), XmlType(Namespace="http://webstds.ipc.org/2581")]
    public class CadVmpnType
    {
        /// <summary>
        /// Backing fields for the string attributes; null means the attribute is absent.
        /// </summary>
        private string cadAvlVendorField;
        private string cadMpnField;
        private string cadVplMpnField;
        private string cadVplVendorField;
        private bool chosenField;
        /// <summary>
        /// Companion of chosenField; the chosen attribute is written only while this is true.
        /// </summary>
        private bool chosenFieldSpecified;
        private bool qualifyField;
        /// <summary>
        /// Companion of qualifyField, with the same rule as chosenFieldSpecified.
        /// </summary>
        private bool qualifyFieldSpecified;

        [XmlAttribute]
        public string cadMpn
        {
            get
            {
                return this.cadMpnField;
            }
            set
            {
                this.cadMpnField = value;
            }
        }

        [XmlAttribute]
        public string cadAvlVendor
        {
            get
            {
                return this.cadAvlVendorField;
            }
            set
            {
                this.cadAvlVendorField = value;
            }
        }

        [XmlAttribute]
        public string cadVplMpn
        {
            get
            {
                return this.cadVplMpnField;
            }
            set
            {
                this.cadVplMpnField = value;
            }
        }

        [XmlAttribute]
        public string cadVplVendor
        {
            get
            {
                return this.cadVplVendorField;
            }
            set
            {
                this.cadVplVendorField = value;
            }
        }

        [XmlAttribute]
        public bool qualify
        {
            get
            {
                return this.qualifyField;
            }
            set
            {
                this.qualifyField = value;
            }
        }

        /// <summary>
        /// Must be set true together with qualify for the attribute to be written; setting qualify
        /// alone leaves it out of the output. On reading, the serializer sets this to true when the
        /// attribute is present.
        /// </summary>
        [XmlIgnore]
        public bool qualifySpecified
        {
            get
            {
                return this.qualifyFieldSpecified;
            }
            set
            {
                this.qualifyFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public bool chosen
        {
            get
            {
                return this.chosenField;
            }
            set
            {
                this.chosenField = value;
            }
        }

        /// <summary>
        /// Has the same role for chosen: without it, chosen = true is dropped on write and reads
        /// back as false.
        /// </summary>
        [XmlIgnore]
        public bool chosenSpecified
        {
            get
            {
                return this.chosenFieldSpecified;
            }
            set
            {
                this.chosenFieldSpecified = value;
            }
        }
    }
}
