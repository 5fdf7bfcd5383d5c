/*
 * Entity class for a PCB finishing option built on AmfOption. It carries one property, a typed
 * reference to a copper plating layer material, which is stored by key in the inherited property
 * store. The constructor rejects metadata of any other type.
 */
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
	[EntityType("79748db3-8516-4da9-8b58-5f531c89e393")]
	public class AmfPcbFinishingOption : AmfOption, IAmfPcbFinishingOption
	{
		public override Melnotro.Data.XLibraries.DataContracts.EntityReference Reference { get { return new EntityReference<IAmfPcbFinishingOption>(this); } }

		public AmfPcbFinishingOption(System.Guid id, Melnotro.Data.XLibraries.DataSource.ITypeMetadata type)
			: base(id, type)
		{
			// The check uses this class's own EntityTypeId, which equals the attribute GUID.
			if (!type.IsOfType(EntityTypeId)) throw new System.ArgumentException("Invalid type metadata", "type");
		}

		public static new readonly System.Guid EntityTypeId = new System.Guid("79748db3-8516-4da9-8b58-5f531c89e393");

		public Melnotro.Data.XLibraries.DataSource.IEntityReference<Melnotro.Data.XLibraries.MaterialLibrary.ICopperPlatingLayerMaterial> Material
		{
			// Reads cast the stored object to a reference typed on ICopperPlatingLayerMaterial. A
			// stored reference of another generic type fails this cast, while a null passes
			// through as null.
			get { return (Melnotro.Data.XLibraries.DataSource.IEntityReference<Melnotro.Data.XLibraries.MaterialLibrary.ICopperPlatingLayerMaterial>)GetPropertyValue("Material", EntityTypeId); }
			set { SetPropertyValue("Material", value); }
		}
	}
}
