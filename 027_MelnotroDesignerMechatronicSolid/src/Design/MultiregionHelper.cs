using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Design.Topology;
using SolidWorks.Interop.sldworks;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Design
{
    /// <summary>
    /// Multi-region (rigid-flex) boards in the host: the board part's region sketches and their attributes, the
    /// regions' component sub-assemblies and Z ranges. No part held the class; written from its callers in 027.
    /// </summary>
    public static partial class MultiregionHelper
    {
        /// <summary>
        /// A board region as made in the board part: the region and its outline.
        /// </summary>
        public class RegionObjectInfo
        {
            public BoardRegion BoardRegion { get; set; }

            public Contour RegionContour { get; set; }

            /// <summary>The region's sketch feature in the board part.</summary>
            public Feature SketchFeature { get; set; }
        }
    }
}
