/*
 * Models an approved vendor list as plain serializable data with no conversion logic. AvlType
 * holds a header and items. Each item groups AvlVmpn entries, and each entry pairs an AvlMpn with
 * an AvlVendor. AvlRefType names a list. Members that have a companion ...Specified flag are
 * optional attributes: the serializer writes them only when the flag is true, and sets the flag
 * when it reads the attribute.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("Avl", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class AvlType
    {
        /// <summary>
        /// Written as a single AvlHeader child element, named after the property.
        /// </summary>
        private AvlHeaderType avlHeaderField;
        private AvlItemType[] avlItemField;

        private string nameField;

        public AvlHeaderType AvlHeader
        {
            get { return avlHeaderField; }
            set { avlHeaderField = value; }
        }

        /// <summary>
        /// Each item becomes its own AvlItem element directly under Avl, with no wrapper. A null
        /// array writes no items.
        /// </summary>
        [XmlElement("AvlItem")]
        public AvlItemType[] AvlItem
        {
            get { return avlItemField; }
            set { avlItemField = value; }
        }

        /// <summary>
        /// The lowercase property name is used as the attribute name exactly as written.
        /// </summary>
        [XmlAttribute]
        public string name
        {
            get { return nameField; }
            set { nameField = value; }
        }
    }

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("AvlHeader", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class AvlHeaderType
    {
        private string authorField;

        private string commentField;

        /// <summary>
        /// Has no Specified flag, so it is always written. An unset header emits DateTime.MinValue.
        /// </summary>
        private DateTime datetimeField;

        /// <summary>
        /// Paired with modRefFieldSpecified. The value is serialized only while that flag is true.
        /// </summary>
        private modRefType modRefField;

        private bool modRefFieldSpecified;

        private string sourceField;

        private string titleField;

        private string versionField;

        [XmlAttribute]
        public string title
        {
            get { return titleField; }
            set { titleField = value; }
        }

        [XmlAttribute]
        public string source
        {
            get { return sourceField; }
            set { sourceField = value; }
        }

        [XmlAttribute]
        public string author
        {
            get { return authorField; }
            set { authorField = value; }
        }

        [XmlAttribute]
        public DateTime datetime
        {
            get { return datetimeField; }
            set { datetimeField = value; }
        }

        /// <summary>
        /// Typed as string, so the digits are carried as text rather than parsed into a .NET
        /// number. DataType only labels the attribute's schema type.
        /// </summary>
        [XmlAttribute(DataType = "positiveInteger")]
        public string version
        {
            get { return versionField; }
            set { versionField = value; }
        }

        [XmlAttribute]
        public string comment
        {
            get { return commentField; }
            set { commentField = value; }
        }

        [XmlAttribute]
        public modRefType modRef
        {
            get { return modRefField; }
            set { modRefField = value; }
        }

        /// <summary>
        /// XmlIgnore keeps this flag out of the XML. The serializer matches it to modRef by its
        /// name suffix. While the flag is false, modRef is omitted even if it holds a non-default
        /// value.
        /// </summary>
        [XmlIgnore]
        public bool modRefSpecified
        {
            get { return modRefFieldSpecified; }
            set { modRefFieldSpecified = value; }
        }
    }

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("AvlItem", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class AvlItemType
    {
        private AvlVmpnType[] avlVmpnField;
        private string oEMDesignNumberField;

        /// <summary>
        /// Each entry is written as a repeated AvlVmpn element inside AvlItem.
        /// </summary>
        [XmlElement("AvlVmpn")]
        public AvlVmpnType[] AvlVmpn
        {
            get { return avlVmpnField; }
            set { avlVmpnField = value; }
        }

        /// <summary>
        /// A free-text attribute. Nothing in this class checks it against any other element.
        /// </summary>
        [XmlAttribute]
        public string OEMDesignNumber
        {
            get { return oEMDesignNumberField; }
            set { oEMDesignNumberField = value; }
        }
    }

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("AvlVmpn", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class AvlVmpnType
    {
        private AvlMpnType avlMpnField;

        private AvlVendorType avlVendorField;

        private bool chosenField;

        private string evplMpnField;

        private string evplVendorField;

        private bool qualifiedField;

        public AvlMpnType AvlMpn
        {
            get { return avlMpnField; }
            set { avlMpnField = value; }
        }

        public AvlVendorType AvlVendor
        {
            get { return avlVendorField; }
            set { avlVendorField = value; }
        }

        [XmlAttribute]
        public string evplVendor
        {
            get { return evplVendorField; }
            set { evplVendorField = value; }
        }

        [XmlAttribute]
        public string evplMpn
        {
            get { return evplMpnField; }
            set { evplMpnField = value; }
        }

        /// <summary>
        /// qualified and chosen have no Specified flags, so both are always written. They serialize
        /// as false when never set.
        /// </summary>
        [XmlAttribute]
        public bool qualified
        {
            get { return qualifiedField; }
            set { qualifiedField = value; }
        }

        [XmlAttribute]
        public bool chosen
        {
            get { return chosenField; }
            set { chosenField = value; }
        }
    }

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("AvlMpn", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class AvlMpnType
    {
        private bool availabilityField;

        private bool availabilityFieldSpecified;

        /// <summary>
        /// cost, moistureSensitivity and availability are each gated by their own Specified flag.
        /// Setting the value alone does not make it appear in the XML.
        /// </summary>
        private double costField;

        private bool costFieldSpecified;

        private floorLifeType moistureSensitivityField;

        private bool moistureSensitivityFieldSpecified;

        private string nameField;
        private string otherField;

        private string rankField;

        [XmlAttribute]
        public string name
        {
            get { return nameField; }
            set { nameField = value; }
        }

        /// <summary>
        /// Kept as text, like version in AvlHeaderType. A rank of 0 is valid for this schema type.
        /// </summary>
        [XmlAttribute(DataType = "nonNegativeInteger")]
        public string rank
        {
            get { return rankField; }
            set { rankField = value; }
        }

        [XmlAttribute]
        public double cost
        {
            get { return costField; }
            set { costField = value; }
        }

        /// <summary>
        /// Must be set to true alongside cost. Otherwise a cost of, say, 1.25 is silently left out.
        /// </summary>
        [XmlIgnore]
        public bool costSpecified
        {
            get { return costFieldSpecified; }
            set { costFieldSpecified = value; }
        }

        [XmlAttribute]
        public floorLifeType moistureSensitivity
        {
            get { return moistureSensitivityField; }
            set { moistureSensitivityField = value; }
        }

        [XmlIgnore]
        public bool moistureSensitivitySpecified
        {
            get { return moistureSensitivityFieldSpecified; }
            set { moistureSensitivityFieldSpecified = value; }
        }

        [XmlAttribute]
        public bool availability
        {
            get { return availabilityField; }
            set { availabilityField = value; }
        }

        [XmlIgnore]
        public bool availabilitySpecified
        {
            get { return availabilityFieldSpecified; }
            set { availabilityFieldSpecified = value; }
        }

        /// <summary>
        /// A free-text attribute with no Specified flag. It is omitted only while it is null.
        /// </summary>
        [XmlAttribute]
        public string other
        {
            get { return otherField; }
            set { otherField = value; }
        }
    }

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("AvlVendor", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class AvlVendorType
    {
        private string enterpriseRefField;

        [XmlAttribute]
        public string enterpriseRef
        {
            get { return enterpriseRefField; }
            set { enterpriseRefField = value; }
        }
    }

    /// <summary>
    /// Refers to a vendor list by its name attribute alone. It has no child elements.
    /// </summary>
    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("AvlRef", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class AvlRefType
    {
        private string nameField;

        [XmlAttribute]
        public string name
        {
            get { return nameField; }
            set { nameField = value; }
        }
    }
}
