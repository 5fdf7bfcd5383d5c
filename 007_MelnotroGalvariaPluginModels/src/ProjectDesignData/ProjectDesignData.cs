using Melnotro.Galvaria.Contracts.Model.ProjectDesignData;
using PCB;
using System.Collections.Generic;

namespace Melnotro.Galvaria.Plugin.Models.ProjectDesignData
{
    /// <summary>
    /// All design data of the pcb, bom, and pnp files of the project.
    /// </summary>
    public class ProjectDesignData : IProjectDesignData
    {
        /// <summary>
        /// Information about the manufacturing of the PCB.
        /// </summary>
        public IPCBSpecsData PCBSpecs { get; set; }
        /// <summary>
        /// Information about each layer.
        /// </summary>
        public IEnumerable<ILayerInfoData> Layers { get; set; }
        /// <summary>
        /// Clearance rules are held apart for outer and inner layers.
        /// </summary>
        public IClearanceData OuterLayersClearance { get; set; }
        public IClearanceData InnerLayersClearance { get; set; }
        public IHolesData HolesData { get; set; }
        public ISilkSpecsData SilkSpecs { get; set; }
        /// <summary>
        /// Each section can be null until the matching document has been read.
        /// </summary>
        public IPNPSpecsData PNPSpecs { get; set; }
        public IBOMSpecsData BOMSpecs { get; set; }
        public IAssemblyData Assembly { get; set; }
    }
}
