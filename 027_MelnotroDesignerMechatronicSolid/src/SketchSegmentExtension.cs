/*
 * Builds numeric identifiers and display names for SolidWorks sketch segments from each segment's
 * type code and ID.
 */
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    public static class SketchSegmentExtension
    {
        /// <summary>
        /// The type code is placed above 2^24 and the ID is added, so type 2 with ID 5 gives 2 *
        /// 16777216 + 5 = 33554437; the values stay distinct while IDs are below 16777216.
        /// </summary>
        const uint mult = 1 << 24;

        public static int IGetUID(this SketchSegment segment)
        {
            // The cast makes GetType call the SolidWorks segment-type method rather than
            // object.GetType.
            int id = segment.IGetID();
            return (int)((int)((ISketchSegment)segment).GetType() * mult + id);
        }

        public static int IGetUID(this ISketchSegment segment)
        {
            int id = segment.IGetID();
            return (int)((int)segment.GetType() * mult + id);
        }

        public static string GetName(this ISketchSegment segment)
        {
            int typeNumber = segment.IGetID() + 1; // 0... -> 1...
            string result = typeNumber.ToString();

            // https://help.solidworks.com/2020/English/api/sldworksapiprogguide/Overview/Sketch_Overview.htm

            string typeName = null;
            // Unlisted types leave typeName null, and concatenating null with the number gives
            // just the number, for example "4".
            switch (segment.GetType())
            {
                case (int) swSketchSegments_e.swSketchLINE:
                    typeName = "Line";
                    break;
                case (int) swSketchSegments_e.swSketchARC:
                    typeName = "Arc";
                    break;
                case (int) swSketchSegments_e.swSketchELLIPSE:
                    typeName = "Ellipse";
                    break;
                case (int) swSketchSegments_e.swSketchSPLINE:
                    typeName = "Spline";
                    break;
                case (int) swSketchSegments_e.swSketchTEXT:
                    typeName = "Text";
                    break;
                case (int) swSketchSegments_e.swSketchPARABOLA:
                    typeName = "Parabola";
                    break;
            }
            
            typeName += result;
            return typeName;
        }
    }
}
