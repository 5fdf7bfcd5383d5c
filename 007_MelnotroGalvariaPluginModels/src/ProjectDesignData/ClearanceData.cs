/*
 * Holds clearance, annular ring, inner-layer insulation, solder mask and minimum trace width
 * values as integers for one group of layers. The class has no access modifier, so it is internal;
 * ProjectDesignData holds one for outer and one for inner layers, typed as IClearanceData.
 */
using Melnotro.Galvaria.Contracts.Model.ProjectDesignData;

namespace Melnotro.Galvaria.Plugin.Models.ProjectDesignData
{
    class ClearanceData : IClearanceData
    {
        /// <inheritdoc />
        public int TraceToTraceClearance { get; set; }
        /// <inheritdoc />
        public int TraceToPadClearance { get; set; }
        /// <inheritdoc />
        public int PadToPadClearance { get; set; }
        /// <inheritdoc />
        public int TraceToBoardEdgeClearance { get; set; }
        /// <inheritdoc />
        public int PadAnnularRing { get; set; }
        /// <inheritdoc />
        public int ViaAnnularRing { get; set; }
        /// <inheritdoc />
        public int PadInnerLayerInsulation { get; set; }
        /// <inheritdoc />
        public int ViaInnerLayerInsulation { get; set; }
        /// <inheritdoc />
        public int SolderMaskExpansion { get; set; }
        /// <inheritdoc />
        public int SolderMaskSliver { get; set; }
        /// <inheritdoc />
        public int MinTraceWidth { get; set; }
    }
}
