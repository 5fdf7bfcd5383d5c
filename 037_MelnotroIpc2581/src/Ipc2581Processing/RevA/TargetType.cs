/*
 * Maps a Target element, which has an optional transform, a location and a StandardPrimitiveRef
 * shape; each is written as a child element only when non-null.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable, DesignerCategory("code"), XmlRoot("Target", Namespace="http://webstds.ipc.org/2581", IsNullable=false), XmlType(Namespace="http://webstds.ipc.org/2581")]
    public class TargetType
    {
        private StandardPrimitiveRefType itemField;
        private LocationType locationField;
        private XformType xformField;

        /// <summary>
        /// Here Xform, Location and Item are child elements, not attributes.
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
    }
}
