/*
 * Extension methods that convert a ComponentBodyProjection to and from its data form. Both return
 * null for null input, copy the two rotation angles, and map each contour through
 * DrawingProjectedContourData. Detail lines are converted only when present, so a missing list
 * stays null in both directions and is never turned into an empty array.
 */
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;


namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class ComponentBodyProjectionDataExtension
    {
        public static ComponentBodyProjectionData ToData(this ComponentBodyProjection obj)
        {
            if (obj == null)
            {
                return null;
            }

            var data = new ComponentBodyProjectionData
            {
                ComponentRotationX = obj.ComponentRotationX,
                ComponentRotationZ = obj.ComponentRotationZ,
                Contours = obj.Contours.Select(x=>DrawingProjectedContourData.FromObject(x)).ToArray(),
            };


            // The guard keeps DetailLines null instead of an empty array when the object has no
            // detail lines.
            if (obj.DetailDrawingLines != null)
            {
                data.DetailLines = obj.DetailDrawingLines.Select(x => DrawingLineData.FromObject(x)).ToArray();
            }

            return data;
        }

        public static ComponentBodyProjection ToObject(this ComponentBodyProjectionData data)
        {
            if (data == null)
            {
                return null;
            }

            var obj = new ComponentBodyProjection()
            {
                ComponentRotationX = data.ComponentRotationX,
                ComponentRotationZ = data.ComponentRotationZ,
                Contours = data.Contours.Select(x => x.ToObject()).ToArray(),
            };

            // Mirrors the null guard in ToData, so a document saved without detail lines reloads
            // with DetailDrawingLines unset.
            if (data.DetailLines != null)
            {
                obj.DetailDrawingLines = data.DetailLines.Select(x => x.ToObject()).ToArray();
            }

            return obj;
        }
    }
}
