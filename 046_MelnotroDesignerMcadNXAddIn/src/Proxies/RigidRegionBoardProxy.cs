/*
 * Wraps a rigid board component and finds its default datum coordinate system and its board body,
 * which is taken to be the part's first extrude feature.
 */
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using NXOpen.Assemblies;
using NXOpen.Features;

namespace Melnotro.Designer.Mcad.NXAddIn.Proxies
{
    public class RigidRegionBoardProxy : PartProxy
    {
        public RigidRegionBoardProxy(Component component) : base(component)
        {
        }

        public DatumCsys GetDefaultDatumCsys()
        {
            // Returns the prototype's first datum coordinate system, or null when the prototype is
            // not a Part or has none.
            if (this.Component.Prototype is NXOpen.Part part)
            {
                return part.Features.GetFeatures()
                    .OfType<DatumCsys>()
                    .FirstOrDefault();
            }

            return null;
        }

        public Feature GetBoardFeature()
        {
            // Null when the part has no extrude feature.
            return this.Part.Features.OfType<Extrude>().FirstOrDefault();
        }
    }
}
