/*
 * Describes one supplier offer for a part: the company name and part number, with price entries
 * and stock entries held as separate lists.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesSupplierPart
    {
        [JsonProperty("companyName")]
        public string CompanyName { get; set; }

        [JsonProperty("partNumber")]
        public string PartNumber { get; set; }

        [JsonProperty("prices")]
        public List<DesSupplierPrice> Prices { get; set; }

        [JsonProperty("stocks")]
        public List<DesSupplierStock> Stocks { get; set; }
    }
}
