#region --- Auto generated code ---
using System;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Active Vault to Active Manufacturing integration item, ID for fabProfile</summary>
	[EntityType("7b399150-8438-4685-b856-a0e45788f15d")]
    public partial interface IAmfFabProfileId : IEntity
    {
		#region Properties
        /// <summary>Fab profile ID</summary>
		Guid FabProfileId { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
