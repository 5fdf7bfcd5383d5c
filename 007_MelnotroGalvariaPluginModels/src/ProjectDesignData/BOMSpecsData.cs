/*
 * Holds BOM totals and the component list as settable properties; prices are doubles and
 * BomCompoments is null until assigned.
 */
using Melnotro.Galvaria.Contracts.Model.ProjectDesignData;
using System.Collections.Generic;

namespace Melnotro.Galvaria.Plugin.Models.ProjectDesignData
{
    public class BOMSpecsData : IBOMSpecsData
    {
        public int BOMLineCount { get; set; }
        public double SingleBoardPrice { get; set; }
        public double TotalPrice { get; set; }
        public IEnumerable<IBOMComponentData> BomCompoments { get; set; }
    }
}
