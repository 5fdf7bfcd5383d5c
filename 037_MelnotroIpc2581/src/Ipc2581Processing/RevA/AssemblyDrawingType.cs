/*
 * Describes an assembly drawing as an outline polygon plus any number of markings. The outline's
 * line style is a choice between LineDesc and LineDescRef, and the serializer learns which one
 * from an enum value that is derived from the runtime type of the stored item.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("AssemblyDrawing", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class AssemblyDrawingType
    {
        private MarkingType[] markingField;
        private OutlineType outlineField;

        public OutlineType Outline
        {
            get { return outlineField; }
            set { outlineField = value; }
        }

        /// <summary>
        /// Each array element is written as a separate Marking element, with no wrapper. A null
        /// array writes nothing.
        /// </summary>
        [XmlElement("Marking")]
        public MarkingType[] Marking
        {
            get { return markingField; }
            set { markingField = value; }
        }
    }

    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    [XmlRoot("Outline", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]
    public class OutlineType
    {
        private object lineDescGroupField;
        private PolygonType polygonField;

        public PolygonType Polygon
        {
            get { return polygonField; }
            set { polygonField = value; }
        }

        /// <summary>
        /// XmlChoiceIdentifier points the serializer at LineDescGroupItemType. The serializer reads
        /// that member to decide which of the two element names to use for this item.
        /// </summary>
        [XmlElement("LineDescRef", typeof(LineDescRefType))]
        [XmlElement("LineDesc", typeof(LineDescType))]
        [XmlChoiceIdentifier("LineDescGroupItemType")]
        public object LineGroupDescItem
        {
            get { return lineDescGroupField; }
            set { lineDescGroupField = value; }
        }

        [XmlIgnore]
        public LineDescGroupChoiseType LineDescGroupItemType
        {
            get
            {
                // Builds the enum name from the class name: for example, LineDescRefType becomes
                // "LineDescRef". An item must be set before this getter runs, because GetType on a
                // null field throws.
                var elementName = lineDescGroupField.GetType().Name.Replace("Type", "");
                LineDescGroupChoiseType choise;
                // The TryParse result is not checked. If the name matches no enum member, choise
                // keeps the enum's default value.
                Enum.TryParse(elementName, false, out choise);
                return choise;
            }
            // Values assigned here, including those from deserialization, are discarded. The
            // getter always recomputes the value from the stored item.
            set { }
        }
    }
}
