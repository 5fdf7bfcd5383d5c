/*
 * Defines the XML form of a marking: a transform, a location, a feature and an optional usage
 * attribute. XformType stores offsets, rotation, mirror and scale, each gated by its own Specified
 * flag. SetTranslation fills the offsets from a BoardPoint. LocationType converts implicitly from
 * a BoardPoint, so board coordinates can be assigned straight to Location members.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Melnotro.Ipc2581.PcbProcessing.Objects;

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("Marking", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class MarkingType
    {
        /// <summary>
        /// Typed as object and declared with no element-type mapping, so the XML written depends on
        /// the runtime type. A type the serializer was not told about cannot be written.
        /// </summary>
        private object featureField;
        private LocationType locationField;
        private markingUsageType markingUsageField;

        /// <summary>
        /// markingUsage is written only while this flag is true.
        /// </summary>
        private bool markingUsageFieldSpecified;

        private XformType xformField;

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

        public object Feature
        {
            get { return featureField; }
            set { featureField = value; }
        }

        [XmlAttribute]
        public markingUsageType markingUsage
        {
            get { return markingUsageField; }
            set { markingUsageField = value; }
        }

        [XmlIgnore]
        public bool markingUsageSpecified
        {
            get { return markingUsageFieldSpecified; }
            set { markingUsageFieldSpecified = value; }
        }
    }

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("Xform", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class XformType
    {
        /// <summary>
        /// Each transform value has its own Specified flag. A transform built without setting any
        /// flag serializes as an empty Xform element.
        /// </summary>
        private bool mirrorField;
        private bool mirrorFieldSpecified;
        private double rotationField;
        private bool rotationFieldSpecified;
        private double scaleField;
        private bool scaleFieldSpecified;

        private double xOffsetField;
        private bool xOffsetFieldSpecified;
        private double yOffsetField;
        private bool yOffsetFieldSpecified;

        [XmlAttribute]
        public double xOffset
        {
            get { return xOffsetField; }
            set { xOffsetField = value; }
        }

        [XmlIgnore]
        public bool xOffsetSpecified
        {
            get { return xOffsetFieldSpecified; }
            set { xOffsetFieldSpecified = value; }
        }

        [XmlAttribute]
        public double yOffset
        {
            get { return yOffsetField; }
            set { yOffsetField = value; }
        }

        [XmlIgnore]
        public bool yOffsetSpecified
        {
            get { return yOffsetFieldSpecified; }
            set { yOffsetFieldSpecified = value; }
        }

        [XmlAttribute]
        public double rotation
        {
            get { return rotationField; }
            set { rotationField = value; }
        }

        [XmlIgnore]
        public bool rotationSpecified
        {
            get { return rotationFieldSpecified; }
            set { rotationFieldSpecified = value; }
        }

        [XmlAttribute]
        public bool mirror
        {
            get { return mirrorField; }
            set { mirrorField = value; }
        }

        [XmlIgnore]
        public bool mirrorSpecified
        {
            get { return mirrorFieldSpecified; }
            set { mirrorFieldSpecified = value; }
        }

        [XmlAttribute]
        public double scale
        {
            get { return scaleField; }
            set { scaleField = value; }
        }

        [XmlIgnore]
        public bool scaleSpecified
        {
            get { return scaleFieldSpecified; }
            set { scaleFieldSpecified = value; }
        }

        /// <summary>
        /// A null translation leaves the transform unchanged. Each non-zero component sets its
        /// offset and marks it specified. For example, (2.5, 0) sets xOffset to 2.5 and leaves
        /// yOffset exactly as it was. A zero component never clears a flag set earlier.
        /// </summary>
        public void SetTranslation(BoardPoint translation)
        {
            if (translation != null)
            {
                 // The test is an exact comparison with zero, so even a tiny non-zero value such
                 // as 1e-12 is written as an offset.
                 if (translation.X != 0)
                 {
                     xOffset = translation.X;
                     xOffsetSpecified = true;
                 }
                 if (translation.Y != 0)
                 {
                     yOffset = translation.Y;
                     yOffsetSpecified = true;
                 }
            }
        }
    }

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("Location", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class LocationType
    {
        private double xField;
        private double yField;

        [XmlAttribute]
        public double x
        {
            get { return xField; }
            set { xField = value; }
        }

        [XmlAttribute]
        public double y
        {
            get { return yField; }
            set { yField = value; }
        }

        /// <summary>
        /// Lets a BoardPoint be assigned wherever a LocationType is expected, for example to
        /// Location. Converting a null BoardPoint throws, because Parse reads X from it.
        /// </summary>
        public static implicit operator LocationType(BoardPoint boardPoint)
        {
            return Parse(boardPoint);
        }

        /// <summary>
        /// Copies X and Y into a new LocationType. No transform or rounding is applied.
        /// </summary>
        private static LocationType Parse(BoardPoint boardPoint)
        {
            return new LocationType
            {
                x = boardPoint.X,
                y = boardPoint.Y
            };
        }
    }
}
