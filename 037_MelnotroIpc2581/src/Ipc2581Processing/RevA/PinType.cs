/*
 * Maps a Pin element of a package: an optional transform, location and StandardPrimitiveRef shape,
 * plus number, name, type, electricalType and mountType attributes. type is always written because
 * it has no Specified partner. electricalType and mountType are written only while their
 * XmlIgnore'd Specified flags are true. Null children and null strings are omitted.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable, DesignerCategory("code"), XmlRoot("Pin", Namespace="http://webstds.ipc.org/2581", IsNullable=false), XmlType(Namespace="http://webstds.ipc.org/2581")]
    public class PinType
    {
        private pinElectricalType electricalTypeField;
        private bool electricalTypeFieldSpecified;
        private StandardPrimitiveRefType itemField;
        private LocationType locationField;
        private pinMountType mountTypeField;
        private bool mountTypeFieldSpecified;
        private string nameField;
        private string numberField;
        private cadPinType typeField;
        private XformType xformField;

        public XformType Xform
        {
            get
            {
                return this.xformField;
            }
            set
            {
                this.xformField = value;
            }
        }

        public LocationType Location
        {
            get
            {
                return this.locationField;
            }
            set
            {
                this.locationField = value;
            }
        }

        /// <summary>
        /// Serialized as the StandardPrimitiveRef element, and omitted when null.
        /// </summary>
        [XmlElement("StandardPrimitiveRef")]
        public StandardPrimitiveRefType Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        /// <summary>
        /// A string attribute, so pin numbers with letters keep their exact text.
        /// </summary>
        [XmlAttribute]
        public string number
        {
            get
            {
                return this.numberField;
            }
            set
            {
                this.numberField = value;
            }
        }

        [XmlAttribute]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <summary>
        /// Always emitted, with the enum's default when never set.
        /// </summary>
        [XmlAttribute]
        public cadPinType type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [XmlAttribute]
        public pinElectricalType electricalType
        {
            get
            {
                return this.electricalTypeField;
            }
            set
            {
                this.electricalTypeField = value;
            }
        }

        /// <summary>
        /// Must be set true together with electricalType for it to be written.
        /// </summary>
        [XmlIgnore]
        public bool electricalTypeSpecified
        {
            get
            {
                return this.electricalTypeFieldSpecified;
            }
            set
            {
                this.electricalTypeFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public pinMountType mountType
        {
            get
            {
                return this.mountTypeField;
            }
            set
            {
                this.mountTypeField = value;
            }
        }

        /// <summary>
        /// Must be set true together with mountType; reading sets it only when the attribute is
        /// present.
        /// </summary>
        [XmlIgnore]
        public bool mountTypeSpecified
        {
            get
            {
                return this.mountTypeFieldSpecified;
            }
            set
            {
                this.mountTypeFieldSpecified = value;
            }
        }
    }
}
