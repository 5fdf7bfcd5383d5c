/*
 * Wraps an assembly component whose children are board regions, letting callers fold or unfold
 * every flex region at once and read or write layer lists stored as JSON parameters on the
 * assembly's part. Children become region proxies through PartProxyFactory, so only components
 * carrying a recognised RegionType attribute take part and the rest are dropped. Folding and
 * unfolding are handed to each flex region's bend features, while the layer methods go through
 * ParamsStorage under one attribute set with BoardLayers and CopperLayers as separate keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using NXOpen.Assemblies;

namespace Melnotro.Designer.Mcad.NXAddIn.Proxies
{
    public class AssemblyProxy: PartProxy
    {
        public AssemblyProxy(Component component) : base(component)
        {
        }


        /// <summary>
        /// Returns null for a null component instead of letting the base constructor throw
        /// ArgumentNullException, so callers can test the result rather than catch.
        /// </summary>
        public static AssemblyProxy TryCreate(Component component)
        {
            if (component == null)
            {
                return null;
            }
            return new AssemblyProxy(component);
        }

        public bool AnyRegionIsFolded()
        {
            // True as soon as one flex region has an unsuppressed bend; an assembly with no flex
            // regions, or only rigid ones, gives false.
            FlexRegionProxy[] regions = this.GetRegions().OfType<FlexRegionProxy>().ToArray();
            return regions
                .Any(flex => flex.AnyBendFolded());
        }

        public void Fold()
        {
            // The regions are collected into an array first, so the lazy child query is finished
            // before any bend's suppression state is changed.
            FlexRegionProxy[] regions = this.GetRegions().OfType<FlexRegionProxy>().ToArray();
            foreach (var flex in regions)
            {
                flex.Fold();
            }
        }

        public void Unfold()
        {
            FlexRegionProxy[] regions = this.GetRegions().OfType<FlexRegionProxy>().ToArray();
            foreach (var flex in regions)
            {
                flex.Unfold();
            }
        }
    

        public IEnumerable<RegionProxy> GetRegions()
        {
            // Each child goes through CreateFrom, which returns null for children without a Flex
            // or Rigid RegionType; the null filter removes them before OfType keeps the region
            // proxies. The query is lazy and runs again on every enumeration.
            return this.Component.GetChildren()
                .Select(component => PartProxyFactory.CreateFrom(component))
                .Where(component => component != null)
                .OfType<RegionProxy>();
        }

        public List<BoardLayer> GetBoardLayers()
        {
            string value = ParamsStorage.GetParameter(this.Part, "Melnotro_NX_CollaborationAttribSet", "BoardLayers", false);
            return JsonConvertWrapper.DeserializeObject<List<BoardLayer>>(value);
        }

        public void SetBoardLayers(List<BoardLayer> boardLayers)
        {
            var value = JsonConvertWrapper.SerializeObject(boardLayers);
            // Replaces the whole stored list with the new JSON under the same set and key that
            // GetBoardLayers reads, so the two form a round trip.
            ParamsStorage.SetParameter(this.Part, "Melnotro_NX_CollaborationAttribSet", "BoardLayers", value);
        }

        public List<BoardCopperLayer> GetBoardCopperLayers()
        {
            string value = ParamsStorage.GetParameter(this.Part, "Melnotro_NX_CollaborationAttribSet", "CopperLayers", false);
            return JsonConvertWrapper.DeserializeObject<List<BoardCopperLayer>>(value);
        }

        public void SetBoardCopperLayers(List<BoardCopperLayer> boardCopperLayers)
        {
            var value = JsonConvertWrapper.SerializeObject(boardCopperLayers);
            // Same round trip as the board layers, but under the CopperLayers key, so the two
            // lists never overwrite each other.
            ParamsStorage.SetParameter(this.Part, "Melnotro_NX_CollaborationAttribSet", "CopperLayers", value);
        }

        public void UpdateProjectProperties(IList<Tuple<string, string>>propertyChanges)
        {
            foreach (Tuple<string, string> changeProperty in propertyChanges)
            {
                // Tuples are written in list order as name Item1 and value Item2, so when a name
                // repeats the last tuple's value is the one left stored.
                ParamsStorage.SetParameter(this.Part, "Melnotro_Project_Paramaters", changeProperty.Item1, changeProperty.Item2);
            }
        }


    }
}
