using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting
{
    /// <summary>
    /// Represents a curve section made up of curve segments.
    /// </summary>
    internal class Curve
    {
        /// <summary>
        /// Gets or sets the list of curve segments that make up this curve section.
        /// </summary>
        public List<CurveSegment> Entities { get; set; }

        /// <summary>
        /// Gets or sets the geometry associated with this curve section.
        /// </summary>
        public SectionGeometry Geometry { get; set; }

        /// <summary>
        /// Gets or sets the Creo section containing this curve.
        /// </summary>
        public CreoApp.CreoHost.ProSection Section { get; set; }
    }
}
