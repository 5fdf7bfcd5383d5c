#region --- Auto generated code ---
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;
using System.Collections.Generic;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Fabrication profile</summary>
	[EntityType("5a555389-3d0d-49f4-beb4-2b1c5cbaf0ec")]
    public partial interface IAmfFabProfile : IEntity
    {
		#region Properties
        /// <summary>Relative delivery time</summary>
		double RelTime { get; set; }
					
        /// <summary>Relative delivery cost</summary>
		double RelCost { get; set; }
					
        /// <summary>Related DFM rules</summary>
		ISet<IEntityReference<IAmfDfmRuleBase>> Rules { get; }
					
        /// <summary>Fabrication pools</summary>
		ISet<EAmfFabricationPool> Pools { get; }
					
        /// <summary>Parent profile</summary>
		IEntityReference<IAmfFabProfile> Parent { get; set; }
					
        /// <summary>Profile name</summary>
		LString Name { get; set; }
					
        /// <summary>Group node if parent or if children</summary>
		bool IsGroup { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
