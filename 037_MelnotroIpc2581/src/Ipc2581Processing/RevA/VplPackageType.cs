/*
 * Maps a VplPackage element with an optional Outline, an unwrapped list of Pin elements, and name,
 * type, pinOne and height attributes. Unlike Package, it has no land pattern, silkscreen or
 * assembly drawing children. type is always written, while height is written only while
 * heightSpecified is true.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable, DesignerCategory("code"), XmlRoot("VplPackage", Namespace="http://webstds.ipc.org/2581", IsNullable=false), XmlType(Namespace="http://webstds.ipc.org/2581")]
    public class VplPackageType
    {
        private double heightField;
        private bool heightFieldSpecified;
        private string nameField;
        private OutlineType outlineField;
        private PinType[] pinField;
        private string pinOneField;
        private packageTypeType typeField;

        /// <summary>
        /// Written as an Outline child when non-null.
        /// </summary>
        public OutlineType Outline
        {
            get
            {
                return this.outlineField;
            }
            set
            {
                this.outlineField = value;
            }
        }

        [XmlElement("Pin")]
        public PinType[] Pin
        {
            get
            {
                return this.pinField;
            }
            set
            {
                this.pinField = value;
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
        /// Always emitted, using the enum's default when never assigned.
        /// </summary>
        [XmlAttribute]
        public packageTypeType type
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
        public string pinOne
        {
            get
            {
                return this.pinOneField;
            }
            set
            {
                this.pinOneField = value;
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
        /// Must be set true for height to be written; a height of 0 with this flag false reads back
        /// as "not given".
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
    }
}
