#region --- Auto generated code ---
using System;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Package information for Active Manufacturing App</summary>
	[EntityType("39cbdbbd-83b4-4330-8ffe-872280799583")]
    public partial interface IAmfPackageInfo : IEntity
    {
		#region Properties
        /// <summary>Workspace id</summary>
		Guid? WorkspaceId { get; set; }
					
        /// <summary>Source item</summary>
		IEntityReference<IAmfVaultItemId> SrcItem { get; set; }
					
        /// <summary>Project id</summary>
		Guid? ProjectId { get; set; }
					
        /// <summary>Preview 3d picture attachment id</summary>
		Guid? PcbPicture3dAttachmentId { get; set; }
					
        /// <summary>Fabrication package attachment id</summary>
		Guid? PcbFabPackageAttachmentId { get; set; }
					
        /// <summary>Has PCB source</summary>
		bool? HasPcbSource { get; set; }
					
        /// <summary>Fab item</summary>
		IEntityReference<IAmfVaultItemId> FabItem { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
