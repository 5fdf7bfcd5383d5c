/*
 * Common base for board regions, adding the region name from a component attribute, the datum
 * coordinate systems tagged for neighbouring regions, a per-region layer list stored as JSON on
 * the region part, and equality defined by the wrapped component. Subclasses state whether the
 * region is flex and supply the board part, component, feature and sketch the region belongs to,
 * along with the datum lookup for a given neighbour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mcad.NXAddIn.Design;
using global::NXOpen;
using global::NXOpen.Assemblies;
using global::NXOpen.Features;
using Melnotro.Designer.Mechatronic.Contracts;
using Newtonsoft.Json;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;

namespace Melnotro.Designer.Mcad.NXAddIn.Proxies
{
    public abstract class RegionProxy : PartProxy
    {
        /// <summary>
        /// Read from the component attribute on every access rather than cached.
        /// </summary>
        public string RegionName => UserAttributesUtils.GetStringValue(this.Component, "RegionName");


        protected RegionProxy(Component component) : base(component)
        {
        }

        /// <summary>
        /// Returns the first datum coordinate system of the prototype part, or null when the
        /// prototype is not a Part or has none.
        /// </summary>
        protected DatumCsys GetDefaultRegionDatumCsys()
        {
            if (this.Component.Prototype is Part part)
            {
                return part.Features.GetFeatures()
                    .OfType<DatumCsys>()
                    .FirstOrDefault();
            }

            return null;

        }

        public IEnumerable<DatumCsys> GetRegionDatums()
        {
            // Returns every datum carrying a ForRegion attribute, whatever neighbour it names; the
            // result is lazy.
            return this.Part.Features.OfType<DatumCsys>()
                .Where(df => df.HasUserAttribute("ForRegion", NXObject.AttributeType.String, -1));
        }

        public List<BoardLayer> GetBoardLayers()
        {
            // Uses the RegionBoardLayers key, so a region's list stays apart from the assembly's
            // BoardLayers list.
            string value = ParamsStorage.GetParameter(this.Part, "Melnotro_NX_CollaborationAttribSet", "RegionBoardLayers", false);

            return JsonConvert.DeserializeObject<List<BoardLayer>>(value);
        }

        public void SetBoardLayers(List<BoardLayer> layers)
        {
            string value = JsonConvert.SerializeObject(layers);
            ParamsStorage.SetParameter(this.Part, "Melnotro_NX_CollaborationAttribSet", "RegionBoardLayers", value);
        }

        /// <summary>
        /// Two region proxies are equal when they wrap equal components, whatever their subclass,
        /// so a fresh proxy made by the factory for the same child matches an earlier one in sets
        /// or Distinct.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as RegionProxy;
            if (other == null)
            {
                return false;
            }

            return this.Component.Equals(other.Component);
        }

        public override int GetHashCode()
        {
            // Hashes the component so that proxies that are equal by component also hash alike.
            return this.Component.GetHashCode();
        }

        public abstract DatumCsys GetDatumCsys(string neighbour);

        public abstract bool IsFlex { get; }

        public abstract global::NXOpen.Part BoardPart { get; }

        public abstract Component BoardComponent { get; }

        public abstract global::NXOpen.Features.Feature BoardFeature { get; }

        public abstract global::NXOpen.Sketch BoardSketch { get; }
    }
}
