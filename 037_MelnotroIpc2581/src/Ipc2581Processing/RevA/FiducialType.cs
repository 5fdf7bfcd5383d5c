/*
 * Describes a fiducial mark as an optional transform, a location and a reference to a standard
 * primitive by id. When the class is written as the document root, the root element is named
 * BadBoardMark.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("BadBoardMark", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class FiducialType
    {
        /// <summary>
        /// Holds a single primitive reference, written under the element name StandardPrimitiveRef
        /// rather than the property name Item.
        /// </summary>
        private StandardPrimitiveRefType itemField;

        private LocationType locationField;

        private XformType xformField;

        /// <summary>
        /// Child elements are written in the order the members are declared here: Xform, then
        /// Location, then StandardPrimitiveRef.
        /// </summary>
        public XformType Xform
        {
            get { return xformField; }
            set { xformField = value; }
        }

        public LocationType Location
        {
            get { return locationField; }
            set { locationField = value; }
        }

        [XmlElement("StandardPrimitiveRef")]
        public StandardPrimitiveRefType Item
        {
            get { return itemField; }
            set { itemField = value; }
        }
    }

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("StandardPrimitiveRef", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class StandardPrimitiveRefType
    {
        /// <summary>
        /// The id is a plain text attribute. This class does not check that it names an existing
        /// primitive.
        /// </summary>
        private string idField;

        [XmlAttribute]
        public string id
        {
            get { return idField; }
            set { idField = value; }
        }
    }
}
