#region --- Auto generated code ---
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Active Vault to Active Manufacturing integration. ID of PcbOutJobTemplate.</summary>
	[EntityType("551de040-5e25-422c-a7e5-e0b367390375")]
    public partial interface IAmfOutJobTemplateId : IEntity
    {
		#region Properties
        /// <summary>PcbOutJobTemplate item ID</summary>
		string OutputJobTemplateId { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
