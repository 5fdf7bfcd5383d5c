/*
 * Holds one harness design for Newtonsoft.Json, which serializes only the members marked
 * JsonProperty; the lists start empty and IsEmpty checks them.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Melnotro.Designer.Mechatronic.Contracts.Harness
{
    /// <summary>
    /// A harness design (wires, cables, connectors, bundle segments, connection points) as the ECAD
    /// and MCAD sides exchange it; written from IHarnessDesign and the services that fill it.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class HarnessDesign : IHarnessDesign
    {
        /// <summary>
        /// Each list starts empty, but its setter can still assign null, which IsEmpty allows for.
        /// </summary>
        [JsonProperty]
        public List<Wire> Wires { get; set; } = new List<Wire>();

        [JsonProperty]
        public List<Cable> Cables { get; set; } = new List<Cable>();

        [JsonProperty]
        public List<Connector> Connectors { get; set; } = new List<Connector>();

        [JsonProperty]
        public List<BundleSegment> BundleSegments { get; set; } = new List<BundleSegment>();

        [JsonProperty]
        public List<ConnectionPoint> ConnectionPoints { get; set; } = new List<ConnectionPoint>();

        [JsonProperty]
        public BoardUnitType UIUnits { get; set; }

        [JsonProperty]
        public Parameters Parameters { get; set; } = new Parameters();

        /// <summary>
        /// Has no initializer, so it stays null unless it is set or read from JSON.
        /// </summary>
        [JsonProperty]
        public Tuple<string, string>[] Properties { get; set; }

        /// <summary>
        /// True when each of the five part lists is null or has no items; UIUnits, Parameters and
        /// Properties are not checked.
        /// </summary>
        public bool IsEmpty =>
            (Wires == null || Wires.Count == 0) && (Cables == null || Cables.Count == 0) &&
            (Connectors == null || Connectors.Count == 0) && (BundleSegments == null || BundleSegments.Count == 0) &&
            (ConnectionPoints == null || ConnectionPoints.Count == 0);

        /// <summary>
        /// Has no JsonProperty, so opt-in serialization neither writes nor reads it.
        /// </summary>
        public string SerializedData { get; set; }
    }
}
