/*
 * Models a bill of materials. BomType holds a header and a list of items. The header names the
 * assembly and revision and lists the steps it applies to. Each item carries reference
 * designators, characteristics and part attributes. Collection members are null until assigned,
 * and a null collection produces no elements when written.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("Bom", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class BomType
    {
        /// <summary>
        /// Written as a single BomHeader element, named after the property.
        /// </summary>
        public BomHeaderType BomHeader { get; set; }

        /// <summary>
        /// Serialized as repeated BomItem elements directly under Bom, in list order, with no
        /// wrapper.
        /// </summary>
        [XmlElement("BomItem")]
        public List<BomItemType> BomItem { get; set; }

        /// <summary>
        /// Maps the PascalCase property to the lowercase XML attribute "name".
        /// </summary>
        [XmlAttribute("name")]
        public string Name { get; set; }
    }

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("BomHeader", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class BomHeaderType
    {
        /// <summary>
        /// Written only while affectingFieldSpecified is true. A header therefore omits affecting
        /// by default, even when the value is true.
        /// </summary>
        private bool affectingField;

        private bool affectingFieldSpecified;

        /// <summary>
        /// Each entry becomes a StepRef element that carries only a name.
        /// </summary>
        private List<StepRefType> stepRefField;
        private string assemblyField;
        private string revisionField;

        [XmlElement("StepRef")]
        public List<StepRefType> StepRef
        {
            get { return stepRefField; }
            set { stepRefField = value; }
        }

        [XmlAttribute]
        public string assembly
        {
            get { return assemblyField; }
            set { assemblyField = value; }
        }

        [XmlAttribute]
        public string revision
        {
            get { return revisionField; }
            set { revisionField = value; }
        }

        [XmlAttribute]
        public bool affecting
        {
            get { return affectingField; }
            set { affectingField = value; }
        }

        [XmlIgnore]
        public bool affectingSpecified
        {
            get { return affectingFieldSpecified; }
            set { affectingFieldSpecified = value; }
        }
    }

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("StepRef", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class StepRefType
    {
        private string nameField;

        [XmlAttribute]
        public string name
        {
            get { return nameField; }
            set { nameField = value; }
        }
    }

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("BomItem", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class BomItemType
    {
        /// <summary>
        /// The enum attribute has no Specified flag, so it is always written. An unset item emits
        /// the enum's default member.
        /// </summary>
        private bomCategoryType categoryField;

        private CharacteristicsType characteristicsField;

        private string descriptionField;

        private string internalPartNumberField;

        private string numberIOField;

        private string oEMDesignNumberRefField;

        private string packageRefField;

        /// <summary>
        /// quantity is plain text with no schema type. numberIO is declared as nonNegativeInteger,
        /// but both are stored as strings and neither is converted to a number.
        /// </summary>
        private string quantityField;

        private RefDesType[] refDesField;

        /// <summary>
        /// Each designator becomes a separate RefDes element under BomItem.
        /// </summary>
        [XmlElement("RefDes")]
        public RefDesType[] RefDes
        {
            get { return refDesField; }
            set { refDesField = value; }
        }

        public CharacteristicsType Characteristics
        {
            get { return characteristicsField; }
            set { characteristicsField = value; }
        }

        /// <summary>
        /// Plain text attributes. Each one is omitted when null, because none has a Specified flag.
        /// </summary>
        [XmlAttribute]
        public string OEMDesignNumberRef
        {
            get { return oEMDesignNumberRefField; }
            set { oEMDesignNumberRefField = value; }
        }

        [XmlAttribute]
        public string quantity
        {
            get { return quantityField; }
            set { quantityField = value; }
        }

        [XmlAttribute(DataType = "nonNegativeInteger")]
        public string numberIO
        {
            get { return numberIOField; }
            set { numberIOField = value; }
        }

        [XmlAttribute]
        public bomCategoryType category
        {
            get { return categoryField; }
            set { categoryField = value; }
        }

        [XmlAttribute]
        public string internalPartNumber
        {
            get { return internalPartNumberField; }
            set { internalPartNumberField = value; }
        }

        [XmlAttribute]
        public string description
        {
            get { return descriptionField; }
            set { descriptionField = value; }
        }

        [XmlAttribute]
        public string packageRef
        {
            get { return packageRefField; }
            set { packageRefField = value; }
        }
    }
}
