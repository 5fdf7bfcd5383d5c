using Newtonsoft.Json;
using System.Collections.Generic;
using System;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <remarks/>
    public class ComparableDateTimeOperationFilterInput
    {
        /// <remarks/>
        [JsonProperty("eq")]
        public DateTime? Eq { get; set; }

        /// <remarks/>
        [JsonProperty("neq")]
        public DateTime? Neq { get; set; }

        /// <remarks/>
        [JsonProperty("in")]
        public IEnumerable<DateTime> In { get; set; }

        /// <remarks/>
        [JsonProperty("nin")]
        public IEnumerable<DateTime> Nin { get; set; }

        /// <remarks/>
        [JsonProperty("gt")]
        public DateTime? Gt { get; set; }

        /// <remarks/>
        [JsonProperty("ngt")]
        public DateTime? Ngt { get; set; }

        /// <remarks/>
        [JsonProperty("gte")]
        public DateTime? Gte { get; set; }

        /// <remarks/>
        [JsonProperty("ngte")]
        public DateTime? Ngte { get; set; }

        /// <remarks/>
        [JsonProperty("lt")]
        public DateTime? Lt { get; set; }

        /// <remarks/>
        [JsonProperty("nlt")]
        public DateTime? Nlt { get; set; }

        /// <remarks/>
        [JsonProperty("lte")]
        public DateTime? Lte { get; set; }

        /// <remarks/>
        [JsonProperty("nlte")]
        public DateTime? Nlte { get; set; }
    }
}
