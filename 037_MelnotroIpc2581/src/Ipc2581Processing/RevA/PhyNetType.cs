/*
 * Maps a PhyNet element, a named physical net holding an unwrapped list of PhyNetPoint children.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable, DesignerCategory("code"), XmlRoot("PhyNet", Namespace="http://webstds.ipc.org/2581", IsNullable=false), XmlType(Namespace="http://webstds.ipc.org/2581")]
    public class PhyNetType
    {
        private string nameField;
        private PhyNetPointType[] phyNetPointField;

        /// <summary>
        /// Each point becomes a sibling PhyNetPoint element in array order, and a null array writes
        /// none.
        /// </summary>
        [XmlElement("PhyNetPoint")]
        public PhyNetPointType[] PhyNetPoint
        {
            get
            {
                return this.phyNetPointField;
            }
            set
            {
                this.phyNetPointField = value;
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
    }
}
