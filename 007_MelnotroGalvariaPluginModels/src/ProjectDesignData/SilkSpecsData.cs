/*
 * Internal holder, reached through ISilkSpecsData, for minimum silkscreen character width and
 * height and the silkscreen color.
 */
using Melnotro.Galvaria.Contracts.Model.ProjectDesignData;

namespace Melnotro.Galvaria.Plugin.Models.ProjectDesignData
{
    class SilkSpecsData : ISilkSpecsData
    {
        public int MinSilkCharWidth { get; set; }
        public int MinSilkCharHeight { get; set; }
        public string SilkScreenColor { get; set; }
    }
}
