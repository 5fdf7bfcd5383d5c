/*
 * Maps a PhyNetPoint element: one point of a physical net at x, y on a layer, with an optional
 * StandardPrimitiveRef shape. x, y, netNode and exposure have no Specified partner and are always
 * written. via, fiducial, test, staggerX, staggerY and staggerRadius are each written only when
 * their XmlIgnore'd Specified flag is true. layerRef, layerIndex and comment are strings and are
 * omitted when null.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable, DesignerCategory("code"), XmlRoot("PhyNetPoint", Namespace="http://webstds.ipc.org/2581", IsNullable=false), XmlType(Namespace="http://webstds.ipc.org/2581")]
    public class PhyNetPointType
    {
        private string commentField;
        private exposureType exposureField;
        private bool fiducialField;
        private bool fiducialFieldSpecified;
        private StandardPrimitiveRefType itemField;
        private string layerIndexField;
        private string layerRefField;
        private netPointType netNodeField;
        private double staggerRadiusField;
        private bool staggerRadiusFieldSpecified;
        private double staggerXField;
        private bool staggerXFieldSpecified;
        private double staggerYField;
        private bool staggerYFieldSpecified;
        private bool testField;
        private bool testFieldSpecified;
        private bool viaField;
        private bool viaFieldSpecified;
        private double xField;
        private double yField;

        /// <summary>
        /// Written as a StandardPrimitiveRef child when non-null, and omitted otherwise.
        /// </summary>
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

        /// <summary>
        /// x and y are always written, so an unset point serializes at 0,0.
        /// </summary>
        [XmlAttribute]
        public double x
        {
            get
            {
                return this.xField;
            }
            set
            {
                this.xField = value;
            }
        }

        [XmlAttribute]
        public double y
        {
            get
            {
                return this.yField;
            }
            set
            {
                this.yField = value;
            }
        }

        /// <summary>
        /// A layer name string; it is not checked against any layer list during serialization.
        /// </summary>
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
        /// Always written, because it has no Specified switch.
        /// </summary>
        [XmlAttribute]
        public netPointType netNode
        {
            get
            {
                return this.netNodeField;
            }
            set
            {
                this.netNodeField = value;
            }
        }

        /// <summary>
        /// Always written as well, with the enum's default if it was never assigned.
        /// </summary>
        [XmlAttribute]
        public exposureType exposure
        {
            get
            {
                return this.exposureField;
            }
            set
            {
                this.exposureField = value;
            }
        }

        /// <summary>
        /// Kept as a string, so it is written exactly as given, with no numeric parsing.
        /// </summary>
        [XmlAttribute]
        public string layerIndex
        {
            get
            {
                return this.layerIndexField;
            }
            set
            {
                this.layerIndexField = value;
            }
        }

        [XmlAttribute]
        public string comment
        {
            get
            {
                return this.commentField;
            }
            set
            {
                this.commentField = value;
            }
        }

        [XmlAttribute]
        public bool via
        {
            get
            {
                return this.viaField;
            }
            set
            {
                this.viaField = value;
            }
        }

        /// <summary>
        /// Must be set true for via to be written; reading sets it true only when the attribute is
        /// present.
        /// </summary>
        [XmlIgnore]
        public bool viaSpecified
        {
            get
            {
                return this.viaFieldSpecified;
            }
            set
            {
                this.viaFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public bool fiducial
        {
            get
            {
                return this.fiducialField;
            }
            set
            {
                this.fiducialField = value;
            }
        }

        /// <summary>
        /// Has the same role for fiducial: without it, fiducial = true is lost on write.
        /// </summary>
        [XmlIgnore]
        public bool fiducialSpecified
        {
            get
            {
                return this.fiducialFieldSpecified;
            }
            set
            {
                this.fiducialFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public bool test
        {
            get
            {
                return this.testField;
            }
            set
            {
                this.testField = value;
            }
        }

        /// <summary>
        /// Has the same role for test.
        /// </summary>
        [XmlIgnore]
        public bool testSpecified
        {
            get
            {
                return this.testFieldSpecified;
            }
            set
            {
                this.testFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public double staggerX
        {
            get
            {
                return this.staggerXField;
            }
            set
            {
                this.staggerXField = value;
            }
        }

        /// <summary>
        /// Lets a stagger offset of 0 be written on purpose; when false, staggerX is dropped
        /// whatever its value.
        /// </summary>
        [XmlIgnore]
        public bool staggerXSpecified
        {
            get
            {
                return this.staggerXFieldSpecified;
            }
            set
            {
                this.staggerXFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public double staggerY
        {
            get
            {
                return this.staggerYField;
            }
            set
            {
                this.staggerYField = value;
            }
        }

        /// <summary>
        /// Has the same rule for staggerY, which is set independently of staggerXSpecified.
        /// </summary>
        [XmlIgnore]
        public bool staggerYSpecified
        {
            get
            {
                return this.staggerYFieldSpecified;
            }
            set
            {
                this.staggerYFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public double staggerRadius
        {
            get
            {
                return this.staggerRadiusField;
            }
            set
            {
                this.staggerRadiusField = value;
            }
        }

        /// <summary>
        /// Has the same rule for staggerRadius; each of the three stagger values needs its own flag
        /// set.
        /// </summary>
        [XmlIgnore]
        public bool staggerRadiusSpecified
        {
            get
            {
                return this.staggerRadiusFieldSpecified;
            }
            set
            {
                this.staggerRadiusFieldSpecified = value;
            }
        }
    }
}
