/*
 * Maps one Component element for XmlSerializer: a list of typed attribute elements, optional
 * transform and location children, and attributes for the reference designator, package, part,
 * layer and mount type. The three numeric attributes (weight, height, standoff) each have an
 * XmlIgnore'd Specified switch, so they appear in the XML only when that switch is true. mountType
 * has no such switch, so it is always written, even if it was never assigned. A child element or
 * string attribute whose value is null is left out of the output.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable, DesignerCategory("code"), XmlRoot("Component", Namespace="http://webstds.ipc.org/2581", IsNullable=false), XmlType(Namespace="http://webstds.ipc.org/2581")]
    public class ComponentType
    {
        private double heightField;
        private bool heightFieldSpecified;
        /// <summary>
        /// Holds a mix of the six attribute types listed on Items; the runtime type of each entry
        /// decides its element name.
        /// </summary>
        private object[] itemsField;
        private string layerRefField;
        private LocationType locationField;
        /// <summary>
        /// Has no Specified partner, so an unassigned value still serializes as the enum's default.
        /// </summary>
        private mountType mountTypeField;
        private string packageRefField;
        private string partField;
        private string refDesField;
        private double standoffField;
        private bool standoffFieldSpecified;
        private double weightField;
        private bool weightFieldSpecified;
        private XformType xformField;

        /// <summary>
        /// Each entry is written as the element mapped to its runtime type, for example a
        /// DoubleAttributeType becomes a DoubleAttribute element; on reading, the element name
        /// picks the type to create. Only these six types are mapped. A null array writes no
        /// elements, and no wrapper element is used.
        /// </summary>
        [XmlElement("BooleanAttribute", typeof(BooleanAttributeType)), XmlElement("DoubleAttribute", typeof(DoubleAttributeType)), XmlElement("IntegerAttribute", typeof(IntegerAttributeType)), XmlElement("NonstandardAttribute", typeof(NonstandardAttributeType)), XmlElement("OptionAttribute", typeof(OptionAttributeType)), XmlElement("TextAttribute", typeof(TextAttributeType))]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        /// <summary>
        /// Written as a nested Xform element when non-null; reads back null if the element is
        /// absent.
        /// </summary>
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

        /// <summary>
        /// Written as a nested Location element when non-null.
        /// </summary>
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

        [XmlAttribute]
        public string refDes
        {
            get
            {
                return this.refDesField;
            }
            set
            {
                this.refDesField = value;
            }
        }

        [XmlAttribute]
        public string packageRef
        {
            get
            {
                return this.packageRefField;
            }
            set
            {
                this.packageRefField = value;
            }
        }

        [XmlAttribute]
        public string part
        {
            get
            {
                return this.partField;
            }
            set
            {
                this.partField = value;
            }
        }

        [XmlAttribute]
        public string layerRef
        {
            get
            {
                return this.layerRefField;
            }
            set
            {
                this.layerRefField = value;
            }
        }

        /// <summary>
        /// Is always written, because there is no mountTypeSpecified member.
        /// </summary>
        [XmlAttribute]
        public mountType mountType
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

        [XmlAttribute]
        public double weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
            }
        }

        /// <summary>
        /// Must be set true for weight to be written; a weight of 0 with this flag false reads back
        /// as "not given".
        /// </summary>
        [XmlIgnore]
        public bool weightSpecified
        {
            get
            {
                return this.weightFieldSpecified;
            }
            set
            {
                this.weightFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public double height
        {
            get
            {
                return this.heightField;
            }
            set
            {
                this.heightField = value;
            }
        }

        /// <summary>
        /// Controls whether height is written, in the same way as weightSpecified.
        /// </summary>
        [XmlIgnore]
        public bool heightSpecified
        {
            get
            {
                return this.heightFieldSpecified;
            }
            set
            {
                this.heightFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public double standoff
        {
            get
            {
                return this.standoffField;
            }
            set
            {
                this.standoffField = value;
            }
        }

        /// <summary>
        /// Controls whether standoff is written; reading sets it true only when the attribute is
        /// present.
        /// </summary>
        [XmlIgnore]
        public bool standoffSpecified
        {
            get
            {
                return this.standoffFieldSpecified;
            }
            set
            {
                this.standoffFieldSpecified = value;
            }
        }
    }
}
