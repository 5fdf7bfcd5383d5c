/*
 * Entity class for a PCB fabrication option set built on AmfOptionSet. It mixes scalar settings
 * (layout counts, quantity, layer count, board width, height and thickness, packaging) with typed
 * references to soldermask, silkscreen and finishing option entities. Every property reads and
 * writes through the inherited property store by key: getters pass EntityTypeId as well and cast
 * the result. The constructor rejects metadata that is not of this type.
 */
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
	[EntityType("89d73f4f-14db-4963-887d-23b8fbbec509")]
	public class AmfPcbFabOptionSet : AmfOptionSet, IAmfPcbFabOptionSet
	{
		public override Melnotro.Data.XLibraries.DataContracts.EntityReference Reference { get { return new EntityReference<IAmfPcbFabOptionSet>(this); } }

		public AmfPcbFabOptionSet(System.Guid id, Melnotro.Data.XLibraries.DataSource.ITypeMetadata type)
			: base(id, type)
		{
			// ArgumentException is raised after the base constructor has run, so a failed check
			// leaves no usable instance.
			if (!type.IsOfType(EntityTypeId)) throw new System.ArgumentException("Invalid type metadata", "type");
		}

		/// <summary>
		/// `new` hides AmfOptionSet's EntityTypeId, and the value matches the attribute GUID above.
		/// </summary>
		public static new readonly System.Guid EntityTypeId = new System.Guid("89d73f4f-14db-4963-887d-23b8fbbec509");

		public int VerticalLayout
		{
			// VerticalLayout and HorizontalLayout are unboxed as int with no range check, so zero
			// or negative values are kept as stored.
			get { return (int)GetPropertyValue("VerticalLayout", EntityTypeId); }
			set { SetPropertyValue("VerticalLayout", value); }
		}

		public Melnotro.Data.XLibraries.DataSource.IEntityReference<IAmfPcbSoldermaskOption> Soldermask
		{
			// The stored object is cast to a typed IEntityReference rather than resolved to the
			// option entity itself; resolving it is left to the caller. Silkscreen and Finishing
			// follow the same pattern.
			get { return (Melnotro.Data.XLibraries.DataSource.IEntityReference<IAmfPcbSoldermaskOption>)GetPropertyValue("Soldermask", EntityTypeId); }
			set { SetPropertyValue("Soldermask", value); }
		}

		public Melnotro.Data.XLibraries.DataSource.IEntityReference<IAmfPcbSilkscreenOption> Silkscreen
		{
			get { return (Melnotro.Data.XLibraries.DataSource.IEntityReference<IAmfPcbSilkscreenOption>)GetPropertyValue("Silkscreen", EntityTypeId); }
			set { SetPropertyValue("Silkscreen", value); }
		}

		public int Quantity
		{
			get { return (int)GetPropertyValue("Quantity", EntityTypeId); }
			set { SetPropertyValue("Quantity", value); }
		}

		public Melnotro.Data.Dimensional.LengthValue PcbWidth
		{
			get { return (Melnotro.Data.Dimensional.LengthValue)GetPropertyValue("PcbWidth", EntityTypeId); }
			set { SetPropertyValue("PcbWidth", value); }
		}

		public Melnotro.Data.Dimensional.LengthValue PcbThickness
		{
			get { return (Melnotro.Data.Dimensional.LengthValue)GetPropertyValue("PcbThickness", EntityTypeId); }
			set { SetPropertyValue("PcbThickness", value); }
		}

		public EAmfPcbPackaging PcbPackaging
		{
			// Reads cast the stored object directly to EAmfPcbPackaging.
			get { return (EAmfPcbPackaging)GetPropertyValue("PcbPackaging", EntityTypeId); }
			set { SetPropertyValue("PcbPackaging", value); }
		}

		public Melnotro.Data.Dimensional.LengthValue PcbHeight
		{
			get { return (Melnotro.Data.Dimensional.LengthValue)GetPropertyValue("PcbHeight", EntityTypeId); }
			set { SetPropertyValue("PcbHeight", value); }
		}

		public int HorizontalLayout
		{
			get { return (int)GetPropertyValue("HorizontalLayout", EntityTypeId); }
			set { SetPropertyValue("HorizontalLayout", value); }
		}

		public Melnotro.Data.XLibraries.DataSource.IEntityReference<IAmfPcbFinishingOption> Finishing
		{
			// Finishing refers to an IAmfPcbFinishingOption, which in turn points at a copper
			// plating layer material.
			get { return (Melnotro.Data.XLibraries.DataSource.IEntityReference<IAmfPcbFinishingOption>)GetPropertyValue("Finishing", EntityTypeId); }
			set { SetPropertyValue("Finishing", value); }
		}

		public int ElectricalLayerCount
		{
			// A direct int unbox throws if the stored value is null or not an int.
			get { return (int)GetPropertyValue("ElectricalLayerCount", EntityTypeId); }
			set { SetPropertyValue("ElectricalLayerCount", value); }
		}
	}
}
