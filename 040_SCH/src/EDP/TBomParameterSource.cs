using System.ComponentModel;

namespace EDP
{
    /// <summary>
    /// Specify the BOM parameter source from.
    /// </summary>
    public enum TBomParameterSource
    {
        /// <summary>
        /// From schematic.
        /// </summary>
        [Description("Schematic")]
        psSCH = 0,

        /// <summary>
        /// From PCB.
        /// </summary>
        [Description("PCB")]
        psPCB = 1,

        /// <summary>
        /// From database list.
        /// </summary>
        [Description("Database")]
        psDB = 2,

        /// <summary>
        /// From Melnotro Designer Vault-based component.
        /// </summary>
        [Description("Vault")]
        psVault = 3,

        /// <summary>
        /// Manual process, e.g. Supplier data entry in the Manufacturer Part Search dialog.
        /// </summary>
        [Description("Manual")]
        psManual = 4,

        /// <summary>
        /// From document, e.g. selected as part of a Manufacturer Part search operation.
        /// </summary>
        [Description("Document")]
        psDocument = 5,

        /// <summary>
        /// From cloud.
        /// </summary>
        [Description("Cloud")]
        psCloud = 6,

        /// <summary>
        /// From another BOM, e.g. when a Part Number/Revision Number link was created in Production Depot.
        /// </summary>
        [Description("BOM")]
        psBOM = 7,
    }
}
