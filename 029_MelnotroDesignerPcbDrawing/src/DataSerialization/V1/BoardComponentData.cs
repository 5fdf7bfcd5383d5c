/*
 * Data contract named "BoardComponent" that carries one board component's identity, source-library
 * references, placement and display settings. Several settings are kept in more than one
 * generation of field, so older and newer readers each find the member they expect.
 */
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// Instances are created by ExplicitlyParameterizedBomGroup conversion through ToData and
    /// ToObject, which are declared outside this file.
    /// </summary>
    [DataContract(Name = "BoardComponent")]
    internal class BoardComponentData
    {
        [DataMember]
        public NamedValuesDictionaryData NamedParameters { get; set; }
        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public string Pattern { get; set; }
        [DataMember]
        public string Designator { get; set; }
        [DataMember]
        public string Comment { get; set; }
        [DataMember]
        public string LineNumber { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string SourceDesignator { get; set; }
        [DataMember]
        public string FootprintDescription { get; set; }
        /// <summary>
        /// First generation of the board side, marked ObsoleteV18; SideV2 and SideV3 carry the same
        /// setting in later formats.
        /// </summary>
        [DataMember]
        [ObsoleteV18]
        public BoardSideData Side { get; set; }
        /// <summary>
        /// Second generation of the side, marked ObsoleteV19; it is nullable, so a stream without
        /// it reads as null.
        /// </summary>
        [DataMember]
        [ObsoleteV19]
        public BoardSideLocationData? SideV2 { get; set; }
        /// <summary>
        /// Current side field, stored as a plain nullable int rather than an enum contract.
        /// </summary>
        [DataMember]
        public int? SideV3 { get; set; }
        /// <summary>
        /// Legacy enum form of the kind, marked ObsoleteV19, kept next to ComponentKindV2.
        /// </summary>
        [DataMember]
        [ObsoleteV19]
        public ComponentKindData ComponentKind { get; set; }
        [DataMember]
        public int? ComponentKindV2 { get; set; }
        [DataMember]
        public bool IsBga { get; set; }
        [DataMember]
        public int GroupNum { get; set; }
        [DataMember]
        public int Pins { get; set; }
        /// <summary>
        /// Legacy enum form of the FPGA display mode, paired with the nullable int
        /// FpgaDisplayModeV2 below.
        /// </summary>
        [DataMember]
        [ObsoleteV19]
        public FpgaDisplayModeData FpgaDisplayMode { get; set; }
        [DataMember]
        public int? FpgaDisplayModeV2 { get; set; }
        [DataMember]
        public string SourceUniqueId { get; set; }
        [DataMember]
        public string SourceHierarchicalPath { get; set; }
        [DataMember]
        public string SourceComponentLibrary { get; set; }
        [DataMember]
        public string SourceFootprintLibrary { get; set; }
        [DataMember]
        public string SourceLibReference { get; set; }
        [DataMember]
        public string DefaultPcb3DModel { get; set; }
        [DataMember]
        public string ItemGuid { get; set; }
        [DataMember]
        public string VaultGuid { get; set; }
        [DataMember]
        public string RevisionGuid { get; set; }
        [DataMember]
        public string DesignItemId { get; set; }
        [DataMember]
        public bool IsConfigurableFootPrint { get; set; }
        [DataMember]
        public string FootprintConfiguration { get; set; }
        [DataMember]
        public double Height { get; set; }
        [DataMember]
        public VectorData Location { get; set; }
        [DataMember]
        public double Rotation { get; set; }
        [DataMember]
        public bool Flipped { get; set; }
    }
}
