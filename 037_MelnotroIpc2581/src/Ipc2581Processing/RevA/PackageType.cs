/*
 * Maps a Package element, which describes a footprint. It holds single optional Outline,
 * LandPattern, SilkScreen and AssemblyDrawing children, an unwrapped list of Pin elements, and
 * attributes for name, type, pinOne and height. A null child or null string attribute is left out
 * of the output. type is always written. height is written only while heightSpecified is true.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable, DesignerCategory("code"), XmlRoot("Package", Namespace="http://webstds.ipc.org/2581", IsNullable=false), XmlType(Namespace="http://webstds.ipc.org/2581")]
    public class PackageType
    {
        private AssemblyDrawingType assemblyDrawingField;
        private double heightField;
        private bool heightFieldSpecified;
        private LandPatternType landPatternField;
        private string nameField;
        private OutlineType outlineField;
        private PinType[] pinField;
        private string pinOneField;
        private SilkScreenType silkScreenField;
        private packageTypeType typeField;

        /// <summary>
        /// Each of these four single-child properties maps to the element named after the property
        /// and is omitted when null.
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

        public LandPatternType LandPattern
        {
            get
            {
                return this.landPatternField;
            }
            set
            {
                this.landPatternField = value;
            }
        }

        public SilkScreenType SilkScreen
        {
            get
            {
                return this.silkScreenField;
            }
            set
            {
                this.silkScreenField = value;
            }
        }

        public AssemblyDrawingType AssemblyDrawing
        {
            get
            {
                return this.assemblyDrawingField;
            }
            set
            {
                this.assemblyDrawingField = value;
            }
        }

        /// <summary>
        /// Each pin becomes a sibling Pin element directly under Package, with no wrapper element.
        /// </summary>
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
        /// Has no Specified partner, so it is always emitted, using the enum's default when never
        /// assigned.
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

        /// <summary>
        /// A plain string attribute; the serializer does not check it against the names or numbers
        /// of the Pin entries.
        /// </summary>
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
        /// Must be set true together with height for the attribute to be written; reading sets it
        /// true only when height is present.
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
