#region --- Auto generated code ---
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.Dimensional;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Design specification, line width</summary>
	[EntityType("c162ae04-f653-4829-b57d-e92fd84d20f6")]
    public partial interface IAmfDesignSpecWidth : IAmfDesignSpecItemByLayerBase
    {
		#region Properties
        /// <summary>Minimal width</summary>
		DimValue? Min { get; set; }
					
        /// <summary>Maximal width</summary>
		DimValue? Max { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
