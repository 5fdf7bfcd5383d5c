using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// Length in millimeters, mils, inches, or surface-specific native tokens (e.g., organic solderability
    /// preservative thicknesses); always positive, max precision: 6 decimals, 3 significant digits.
    /// </summary>
    public class ManLength
    {
        /// <summary>
        /// Length in millimeters, max precision: 6 decimals, 3 significant digits
        /// </summary>
        [JsonProperty("mm")]
        public double? Mm { get; set; }

        /// <summary>
        /// Length in mils, max precision: 6 decimals, 3 significant digits
        /// </summary>
        [JsonProperty("mil")]
        public double? Mil { get; set; }

        /// <summary>
        /// Length in inches, max precision: 6 decimals, 3 significant digits
        /// </summary>
        [JsonProperty("inch")]
        public double? Inch { get; set; }

        /// <summary>
        /// Surface-specific enumeration or scaled integer in natural units (see per-field docs for scale)
        /// </summary>
        [JsonProperty("native")]
        public int? Native { get; set; }
    }
}
