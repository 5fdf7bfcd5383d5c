/*
 * Maps a contour as one outer polygon plus repeated Cutout polygons.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    public class ContourType
    {
        [System.Xml.Serialization.XmlElementAttribute("Polygon")]
        public PolygonType Polygon { get; set; }

        /// <summary>
        /// Each cutout uses the same polygon type as the outline but is written under the Cutout
        /// element name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Cutout")]
        public List<PolygonType> Cutouts { get; set; }
    }
}
