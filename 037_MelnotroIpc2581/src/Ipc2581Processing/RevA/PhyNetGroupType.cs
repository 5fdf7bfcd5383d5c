/*
 * Maps a PhyNetGroup element: a named group of PhyNet children with an optional optimized flag.
 * optimized is written only when optimizedSpecified is true.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable, DesignerCategory("code"), XmlRoot("PhyNetGroup", Namespace="http://webstds.ipc.org/2581", IsNullable=false), XmlType(Namespace="http://webstds.ipc.org/2581")]
    public class PhyNetGroupType
    {
        private string nameField;
        private bool optimizedField;
        private bool optimizedFieldSpecified;
        private PhyNetType[] phyNetField;

        /// <summary>
        /// Each net becomes a sibling PhyNet element, and a null array writes none.
        /// </summary>
        [XmlElement("PhyNet")]
        public PhyNetType[] PhyNet
        {
            get
            {
                return this.phyNetField;
            }
            set
            {
                this.phyNetField = value;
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
        public bool optimized
        {
            get
            {
                return this.optimizedField;
            }
            set
            {
                this.optimizedField = value;
            }
        }

        /// <summary>
        /// Must be true for optimized to be written, so that a group with optimized = false can
        /// still be told apart from one without the attribute.
        /// </summary>
        [XmlIgnore]
        public bool optimizedSpecified
        {
            get
            {
                return this.optimizedFieldSpecified;
            }
            set
            {
                this.optimizedFieldSpecified = value;
            }
        }
    }
}
