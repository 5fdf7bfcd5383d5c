using Melnotro.Galvaria.Contracts.Model.ProjectDesignData;
using PCB;

namespace Melnotro.Galvaria.Plugin.Models.ProjectDesignData
{
    /// <summary>
    /// Information about the manufacturing of the PCB.
    /// </summary>
    public class PCBSpecsData : IPCBSpecsData
    {
        /// <inheritdoc />
        public int OrderQuantity { get; set; }
        /// <inheritdoc />
        public int Width { get; set; }
        /// <inheritdoc />
        public int Height { get; set; }
        /// <inheritdoc />
        public int CopperLayerCount { get; set; }
        /// <inheritdoc />
        public string SolderMaskColor { get; set; }
        /// <inheritdoc />
        public string SilkScreenColor { get; set; }
        /// <inheritdoc />
        public int BoardThickness { get; set; }
        /// <inheritdoc />
        public bool IsRigidFlex { get; set; }
        /// <inheritdoc />
        public int MinComponentPitch { get; set; }
        /// <inheritdoc />
        public string MinComponentPitchComponentName { get; set; }
        /// <inheritdoc />
        public SPolySegment[] BoardOutline { get; set; }
    }
}
