/*
 * Represents a flexible board region whose part holds a tab feature as its board body, bend
 * features that fold it, and divide faces and datum coordinate systems tagged with a ForRegion
 * attribute naming a neighbouring region. Folding and unfolding work by unsuppressing or
 * suppressing the bends. The lookup methods find the tagged features for a given neighbour, and
 * the board properties return the region's own part, component, first tab and first sketch.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mcad.NXAddIn.Design;
using NXOpen;
using NXOpen.Assemblies;
using NXOpen.Features;

namespace Melnotro.Designer.Mcad.NXAddIn.Proxies
{
    public class FlexRegionProxy: RegionProxy
    {
        public FlexRegionProxy(Component component) : base(component)
        {
        }

        public void Fold()
        {
            // Bends are unsuppressed in collection order; the array snapshot keeps the loop off
            // the live feature collection while states change.
            foreach (Bend bend in this.Part.Features.OfType<Bend>().ToArray())
            {
                bend.Unsuppress();
            }
        }

        public void Unfold()
        {
            // Suppression runs in reverse, from the last bend in the collection back to the first,
            // the opposite order to Fold.
            foreach (Bend bend in this.Part.Features.OfType<Bend>().ToArray().Reverse())
            {
                bend.Suppress();
            }
        }

        public bool AnyBendFolded()
        {
            // One unsuppressed bend is enough to count as folded; a part with no bends is never
            // folded.
            return this.Part.Features.OfType<Bend>().ToArray()
                .Any(bend => bend.Suppressed == false);
        }

        public Feature GetBoardFeature()
        {
            return this.Part.Features.OfType<Tab>().FirstOrDefault();
        }

        public Feature GetDivideface(string neighbour)
        {
            // Only divide faces that carry a string ForRegion attribute are compared, and the
            // first whose value equals neighbour exactly is returned, or null when none match.
            return this.Part.Features.OfType<Divideface>()
                .Where(df => df.HasUserAttribute("ForRegion", NXObject.AttributeType.String, -1))
                .FirstOrDefault(df => df.GetUserAttributeAsString("ForRegion", NXObject.AttributeType.String, -1) == neighbour);
        }

        public DatumCsys GetDefaultDatumCsys()
        {
            // Reads the component's prototype and returns its first datum coordinate system, or
            // null when the prototype is not a Part or has none.
            if (this.Component.Prototype is Part part)
            {
                return part.Features.GetFeatures()
                    .OfType<DatumCsys>()
                    .FirstOrDefault();
            }

            return null;
        }
    
        public override DatumCsys GetDatumCsys(string neighbour)
        {
            // Same tagged lookup as GetDivideface, applied to datum coordinate systems; gives null
            // when no datum is tagged for neighbour.
            return this.Part.Features.OfType<DatumCsys>()
                .Where(df => df.HasUserAttribute("ForRegion", NXObject.AttributeType.String, -1))
                .FirstOrDefault(df => df.GetUserAttributeAsString("ForRegion", NXObject.AttributeType.String, -1) == neighbour);
        }

        public IEnumerable<Bend> GetBends()
        {
            return this.Part.Features.OfType<Bend>();
        }

        public IEnumerable<Divideface> GetDividefaces()
        {
            return this.Part.Features.OfType<Divideface>();
        }
    


        public override bool IsFlex => true;

        /// <summary>
        /// A flex region is its own board, so the board part and component are the ones this proxy
        /// wraps.
        /// </summary>
        public override Part BoardPart => this.Part;

        public override Component BoardComponent => this.Component;

        public override Feature BoardFeature => this.GetBoardFeature();

        public override Sketch BoardSketch
        {
            get
            {
                // Takes the first sketch feature in the part; null when the part has none.
                SketchFeature feature = Part.Features.OfType<SketchFeature>().FirstOrDefault();
                return feature?.Sketch;
            }
        }
    }
}
