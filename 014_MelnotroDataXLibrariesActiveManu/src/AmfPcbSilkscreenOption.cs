/*
 * Entity class for a PCB silkscreen option built on AmfOption. Its only property is a typed
 * reference to a silkscreen layer material, held by key in the inherited property store.
 * Construction requires type metadata matching this class.
 */
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
	[EntityType("62f22be8-c641-4b2b-abb6-06d3e20d9a7b")]
	public class AmfPcbSilkscreenOption : AmfOption, IAmfPcbSilkscreenOption
	{
		public override Melnotro.Data.XLibraries.DataContracts.EntityReference Reference { get { return new EntityReference<IAmfPcbSilkscreenOption>(this); } }

		public AmfPcbSilkscreenOption(System.Guid id, Melnotro.Data.XLibraries.DataSource.ITypeMetadata type)
			: base(id, type)
		{
			// Mismatched metadata throws ArgumentException with parameter name "type".
			if (!type.IsOfType(EntityTypeId)) throw new System.ArgumentException("Invalid type metadata", "type");
		}

		public static new readonly System.Guid EntityTypeId = new System.Guid("62f22be8-c641-4b2b-abb6-06d3e20d9a7b");

		public Melnotro.Data.XLibraries.DataSource.IEntityReference<Melnotro.Data.XLibraries.MaterialLibrary.ISilkscreenLayerMaterial> Material
		{
			// The cast is to IEntityReference<ISilkscreenLayerMaterial>, so a stored reference
			// typed for a different material interface throws, while null passes through.
			get { return (Melnotro.Data.XLibraries.DataSource.IEntityReference<Melnotro.Data.XLibraries.MaterialLibrary.ISilkscreenLayerMaterial>)GetPropertyValue("Material", EntityTypeId); }
			set { SetPropertyValue("Material", value); }
		}
	}
}
