/*
 * Builds the IPC-2581 Contour element: one outer polygon plus optional cutout polygons. The two
 * Parse factories turn a region with its cutouts, or a bare polygon, into this shape. The cutout
 * list is created lazily, so a contour without cutouts writes no Cutout elements.
 */
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Contour", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    public class ContourType : IContour
    {
        public PolygonType Polygon { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Cutout")]
        public List<PolygonType> Cutout { get; set; }

        /// <summary>
        /// The serializer ignores this property so the list is not written twice; Parse uses it to
        /// add cutouts without a null check.
        /// </summary>
        [XmlIgnore]
        public List<PolygonType> CutoutListGetOrCreate
        {
            get
            {
                if (this.Cutout == null)
                {
                    this.Cutout = new List<PolygonType>();
                }
                return this.Cutout;
            }
        }

        /// <summary>
        /// Parse region with its cutouts into IPC2581 contour. <br/>
        /// </summary>
        public static ContourType Parse(Region region)
        {
            // The region and each cutout are assigned to PolygonType slots, so this relies on both
            // converting to PolygonType. A region with no cutouts never enters the loop and leaves
            // Cutout null.
            var result = new ContourType() { Polygon = region };
            foreach (var cutout in region.Cutouts)
            {
                result.CutoutListGetOrCreate.Add(cutout);
            }
            return result;
        }

        /// <summary>
        /// Parse polygon into IPC2581 contour. <br/>
        /// </summary>
        public static ContourType Parse(Polygon polygon)
        {
            return new ContourType() { Polygon = polygon };
        }
    }
}
