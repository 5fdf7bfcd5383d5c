/*
 * Holds a board cut's curve segments: an outer contour, optionally split into pieces, plus inner
 * contours whose split forms nest one list level deeper.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    public class BoardCutContour
    {
        /// <summary>
        /// True when either outer form holds a segment; inner contours are not checked, so inner
        /// contours alone do not make a cut valid.
        /// </summary>
        public bool IsValid => OutContour != null && OutContour.Any() || OutSplittedContours != null && OutSplittedContours.Any();

        public List<CurveSegment> OutContour { get; set; } = new List<CurveSegment>();

        public List<List<CurveSegment>> OutSplittedContours { get; set; } = new List<List<CurveSegment>>();

        public List<List<CurveSegment>> InnerContours { get; set; } = new List<List<CurveSegment>>();

        public List<List<List<CurveSegment>>> InnerSplittedContours { get; set; } = new List<List<List<CurveSegment>>>();
    }
}
