/*
 * Entity class for a PCB soldermask option built on AmfOption. It holds one property, a typed
 * reference to a soldermask layer material, stored by key in the inherited property store. The
 * constructor rejects metadata not of this type.
 */
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
	[EntityType("c4ffddec-404b-42b1-91ce-d76fc61f65db")]
	public class AmfPcbSoldermaskOption : AmfOption, IAmfPcbSoldermaskOption
	{
		public override Melnotro.Data.XLibraries.DataContracts.EntityReference Reference { get { return new EntityReference<IAmfPcbSoldermaskOption>(this); } }

		public AmfPcbSoldermaskOption(System.Guid id, Melnotro.Data.XLibraries.DataSource.ITypeMetadata type)
			: base(id, type)
		{
			// This is checked after base(id, type) has run, against this class's hiding
			// EntityTypeId.
			if (!type.IsOfType(EntityTypeId)) throw new System.ArgumentException("Invalid type metadata", "type");
		}

		public static new readonly System.Guid EntityTypeId = new System.Guid("c4ffddec-404b-42b1-91ce-d76fc61f65db");

		public Melnotro.Data.XLibraries.DataSource.IEntityReference<Melnotro.Data.XLibraries.MaterialLibrary.ISoldermaskLayerMaterial> Material
		{
			// The getter returns the reference as stored, cast to the soldermask material
			// reference type, and does not load the material. A null stored value comes back as
			// null.
			get { return (Melnotro.Data.XLibraries.DataSource.IEntityReference<Melnotro.Data.XLibraries.MaterialLibrary.ISoldermaskLayerMaterial>)GetPropertyValue("Material", EntityTypeId); }
			set { SetPropertyValue("Material", value); }
		}
	}
}
