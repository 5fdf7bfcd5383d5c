#region --- Auto generated code ---
using System;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.Dimensional;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
#if (!XLIBRARIES_SDK)    
    /// <summary>Design specification, line width</summary>
	[EntityType("c162ae04-f653-4829-b57d-e92fd84d20f6")]
    public partial class AmfDesignSpecWidth : AmfDesignSpecItemByLayerBase, IAmfDesignSpecWidth
    {
		/// <summary>Creates new instance of Design spec width (not released)</summary>
		/// <param name="id">Item identifier</param>
		/// <param name="type">Item type definition</param>
		public AmfDesignSpecWidth(Guid id, ITypeMetadata type) : base(id, type)
		{
			if(!type.IsOfType(EntityTypeId))
				throw new ArgumentException("Invalid type metadata", "type");
		}
				
		#region IEntity members
		
        /// <summary>The declared entity type metadata identifier</summary>
		public new static readonly Guid EntityTypeId = new Guid("c162ae04-f653-4829-b57d-e92fd84d20f6");
        
		/// <summary>Creates a new column reference object based on this instance</summary>
		///<remarks>Used for creating entity dependencies graph.</remarks>
		public override EntityReference Reference { get { return new EntityReference<IAmfDesignSpecWidth>(this); } }
		#endregion
		
		#region IAmfDesignSpecWidth implement
		/// <summary>Minimal width</summary>
		public DimValue? Min
        {
            get { return ConvertToNullable<DimValue>(GetPropertyValue("Min", EntityTypeId)); }
            set { SetPropertyValue("Min", value); }
        }
					
		/// <summary>Maximal width</summary>
		public DimValue? Max
        {
            get { return ConvertToNullable<DimValue>(GetPropertyValue("Max", EntityTypeId)); }
            set { SetPropertyValue("Max", value); }
        }
		#endregion
    }
#endif
}
#endregion ---- Auto generated code ----
