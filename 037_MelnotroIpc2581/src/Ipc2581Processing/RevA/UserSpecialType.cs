/*
 * XML model of an IPC-2581 UserSpecial element. Its features form one mixed array of shapes,
 * primitive references, text, lines and nested UserSpecial objects, and a computed choice array
 * tells XmlSerializer which element name to use for each entry.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    [Serializable]
    [DesignerCategory("code")]
    [XmlRoot("UserSpecial", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    public class UserSpecialType
    {

        /// <summary>
        /// Each entry must be an instance of one of the listed types, and its element name comes
        /// from ItemsElementName at the same index.
        /// </summary>
        [XmlElement("Contour", typeof(ContourType))]
        [XmlElement("RectCham", typeof(RectChamType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        [XmlElement("Butterfly", typeof(ButterflyType))]
        [XmlElement("Circle", typeof(CircleType))]
        [XmlElement("Diamond", typeof(DiamondType))]
        [XmlElement("Donut", typeof(DonutType))]
        [XmlElement("Ellipse", typeof(EllipseType))]
        [XmlElement("Hexagon", typeof(HexagonType))]
        [XmlElement("Moire", typeof(MoireType))]
        [XmlElement("Octagon", typeof(OctagonType))]
        [XmlElement("Oval", typeof(OvalType))]
        [XmlElement("RectCenter", typeof(RectCenterType))]
        [XmlElement("StandardPrimitiveRef", typeof(StandardPrimitiveRefType))]
        [XmlElement("RectCorner", typeof(RectCornerType))]
        [XmlElement("RectRound", typeof(RectRoundType))]
        [XmlElement("Thermal", typeof(ThermalType))]
        [XmlElement("Triangle", typeof(TriangleType))]
        [XmlElement("UserPrimitiveRef", typeof(UserPrimitiveRefType))]
        [XmlElement("Text", typeof(TextType))]
        [XmlElement("UserSpecial", typeof(UserSpecialType))]
        [XmlElement("Arc", typeof(ArcType))]
        [XmlElement("Line", typeof(LineType))]
        [XmlElement("Outline", typeof(OutlineType))]
        [XmlElement("Polyline", typeof(PolylineType))]
        public object[] Feature { get; set; }

        /// <summary>
        /// Recomputed from Feature on every read, so Feature must be non-null whenever this is
        /// read. The setter discards whatever is assigned.
        /// </summary>
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public FeatureItemChoiceType[] ItemsElementName
        {
            get
            {
                var items = new List<FeatureItemChoiceType>();

                foreach (var feature in Feature)
                {
                    // The name is found by deleting "Type" from the class name, so ContourType
                    // gives Contour. The match is case-sensitive, and if no enum member matches,
                    // TryParse leaves the enum's default value, which is still added.
                    var name = feature.GetType().Name.Replace("Type", "");
                    FeatureItemChoiceType fitem;
                    Enum.TryParse(name, false, out fitem);
                    items.Add(fitem);
                }

                return items.ToArray();
            }
            set
            {

            }
        }
    }
}
