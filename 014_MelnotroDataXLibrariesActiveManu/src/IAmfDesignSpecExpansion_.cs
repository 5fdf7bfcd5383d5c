#region --- Auto generated code ---
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.Dimensional;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Design specification for via's barrel expansion - distance between cylindrical surface of a via and a layer hole</summary>
	[EntityType("431d21a7-09e0-4339-a69d-38070e389d17")]
    public partial interface IAmfDesignSpecExpansion : IAmfDesignSpecItemByLayerBase
    {
		#region Properties
        /// <summary>Via barrel expansion minimal</summary>
		DimValue Min { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
