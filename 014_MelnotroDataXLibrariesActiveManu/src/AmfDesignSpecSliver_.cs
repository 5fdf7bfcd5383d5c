#region --- Auto generated code ---
using System;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.Dimensional;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
#if (!XLIBRARIES_SDK)    
    /// <summary>Design specification, line spacing between features</summary>
	[EntityType("858a9a5d-96c3-4f6f-8e21-4a2739015487")]
    public partial class AmfDesignSpecSliver : AmfDesignSpecItemByLayerBase, IAmfDesignSpecSliver
    {
		/// <summary>Creates new instance of Design spec sliver (not released)</summary>
		/// <param name="id">Item identifier</param>
		/// <param name="type">Item type definition</param>
		public AmfDesignSpecSliver(Guid id, ITypeMetadata type) : base(id, type)
		{
			if(!type.IsOfType(EntityTypeId))
				throw new ArgumentException("Invalid type metadata", "type");
		}
				
		#region IEntity members
		
        /// <summary>The declared entity type metadata identifier</summary>
		public new static readonly Guid EntityTypeId = new Guid("858a9a5d-96c3-4f6f-8e21-4a2739015487");
        
		/// <summary>Creates a new column reference object based on this instance</summary>
		///<remarks>Used for creating entity dependencies graph.</remarks>
		public override EntityReference Reference { get { return new EntityReference<IAmfDesignSpecSliver>(this); } }
		#endregion
		
		#region IAmfDesignSpecSliver implement
		/// <summary>Minimal sliver</summary>
		public DimValue Min
        {
            get { return (DimValue)GetPropertyValue("Min", EntityTypeId); }
            set { SetPropertyValue("Min", value); }
        }
		#endregion
    }
#endif
}
#endregion ---- Auto generated code ----
