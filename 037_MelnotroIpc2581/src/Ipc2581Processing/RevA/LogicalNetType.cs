/*
 * Maps a LogicalNet element: a named net with an optional net class, a list of typed attribute
 * elements, and the PinRef elements of the pins on the net. netClass is written only when
 * netClassSpecified is true. The two lists are written as unwrapped sibling elements and are
 * omitted when null.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable, DesignerCategory("code"), XmlRoot("LogicalNet", Namespace="http://webstds.ipc.org/2581", IsNullable=false), XmlType(Namespace="http://webstds.ipc.org/2581")]
    public class LogicalNetType
    {
        private object[] itemsField;
        private string nameField;
        private netClassType netClassField;
        private bool netClassFieldSpecified;
        private PinRefType[] pinRefField;

        /// <summary>
        /// Each entry's runtime type decides which of the six attribute elements it becomes; a null
        /// array writes none.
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
        /// Each PinRefType becomes its own PinRef child element, so the order of the array is the
        /// order in the XML.
        /// </summary>
        [XmlElement("PinRef")]
        public PinRefType[] PinRef
        {
            get
            {
                return this.pinRefField;
            }
            set
            {
                this.pinRefField = value;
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

        [XmlAttribute]
        public netClassType netClass
        {
            get
            {
                return this.netClassField;
            }
            set
            {
                this.netClassField = value;
            }
        }

        /// <summary>
        /// Must be set true for netClass to be written; otherwise the attribute is dropped whatever
        /// netClass holds.
        /// </summary>
        [XmlIgnore]
        public bool netClassSpecified
        {
            get
            {
                return this.netClassFieldSpecified;
            }
            set
            {
                this.netClassFieldSpecified = value;
            }
        }
    }
}
