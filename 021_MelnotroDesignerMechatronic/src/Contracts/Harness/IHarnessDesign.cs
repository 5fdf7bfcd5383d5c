/*
 * Describes a harness design as lists of wires, cables, connectors, bundle segments and connection
 * points plus display units, each marked JsonProperty for Json.NET. It also takes parameters and
 * string-pair properties from its two base interfaces. IsEmpty and SerializedData carry no such
 * mark.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Contracts.Harness
{
    public interface IHarnessDesign : IWithParameters, Design.IWithProperties
    {
        [JsonProperty]
        List<Wire> Wires { get; set; }

        [JsonProperty]
        List<Cable> Cables { get; set; }

        [JsonProperty]
        List<Connector> Connectors { get; set; }

        [JsonProperty]
        List<BundleSegment> BundleSegments { get; set; }

        [JsonProperty]
        List<ConnectionPoint> ConnectionPoints { get; set; }

        [JsonProperty]
        BoardUnitType UIUnits { get; set; }

        bool IsEmpty { get; }

        string SerializedData { get; set; }
    }
}
