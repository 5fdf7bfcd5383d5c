/*
 * Serializable projection of a component body: two rotation angles, the projected contours and
 * optional detail lines, converted by ComponentBodyProjectionDataExtension.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class ComponentBodyProjectionData
    {
        [DataMember]
        public double ComponentRotationX { get; set; }

        [DataMember]
        public double ComponentRotationZ { get; set; }
        [DataMember]
        public DrawingProjectedContourData[] Contours { get; set; }
        /// <summary>
        /// Null when the source had no detail lines.
        /// </summary>
        [DataMember]
        public DrawingLineData[] DetailLines { get; set; }
    }
}
