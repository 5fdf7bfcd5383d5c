/*
 * Maps a Slot element: its shape as a mixed list of Arc, Line, Outline and Polyline children, plus
 * name, plating status and plus/minus tolerance attributes. None of the value attributes has a
 * Specified switch, so platingStatus, plusTol and minusTol are always written, at their defaults
 * if never set.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable, DesignerCategory("code"), XmlRoot("Slot", Namespace="http://webstds.ipc.org/2581", IsNullable=false), XmlType(Namespace="http://webstds.ipc.org/2581")]
    public class SlotType
    {
        private object[] itemsField;
        private double minusTolField;
        private string nameField;
        private platingStatusType platingStatusField;
        private double plusTolField;

        /// <summary>
        /// The runtime type of each entry decides its element name, for example a LineType becomes
        /// Line. Only these four types are mapped.
        /// </summary>
        [XmlElement("Arc", typeof(ArcType)), XmlElement("Line", typeof(LineType)), XmlElement("Outline", typeof(OutlineType)), XmlElement("Polyline", typeof(PolylineType))]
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
        public platingStatusType platingStatus
        {
            get
            {
                return this.platingStatusField;
            }
            set
            {
                this.platingStatusField = value;
            }
        }

        /// <summary>
        /// With no Specified partner, a tolerance that was never set is still written as 0.
        /// </summary>
        [XmlAttribute]
        public double plusTol
        {
            get
            {
                return this.plusTolField;
            }
            set
            {
                this.plusTolField = value;
            }
        }

        [XmlAttribute]
        public double minusTol
        {
            get
            {
                return this.minusTolField;
            }
            set
            {
                this.minusTolField = value;
            }
        }
    }
}
