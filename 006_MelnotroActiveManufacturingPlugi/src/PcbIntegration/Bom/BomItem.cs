/*
 * Holds the components that share one BOM line and answers column lookups for that line.
 * Designator and Quantity are computed over all members. Any other column is read from the first
 * member only, so it is representative only when grouping made that column equal across members.
 */
using System.Collections.Generic;
using System.Linq;


namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Bom
{
    class BomItem : IBomItem
    {
        public BomItem()
        {
            Components = new List<IBomComponent>();
        }

        public IList<IBomComponent> Components { get; }

        public void AddComponent(IBomComponent component)
        {
            Components.Add(component);
        }

        public string GetParamValue(string paramName)
        {
            // An empty item returns an empty string for every column, including Quantity, rather
            // than "0".
            if (!Components.Any())
                return string.Empty;

            if (paramName == "Designator")
                return GetDesignators();

            if (paramName == "Quantity")
                return Components.Count.ToString();

            return Components[0].GetParamValue(paramName);
        }

        private string GetDesignators()
        {
            var designators = new List<string>();
            foreach (var component in Components)
            {
                designators.Add(component.Designator);
            }
            // This is a plain string sort, so "R10" lands before "R2"; for example R2, R10, C1
            // joins as "C1,R10,R2".
            designators.Sort();
            return string.Join(",", designators);
        }
    }
}
