/*
 * Entity class for a clearance rule whose two settings, a dimensional Min and an OtherElement
 * value, live in the inherited property store under string keys rather than in fields. The
 * constructor rejects type metadata of any other type. Getters read with EntityTypeId, while
 * setters pass only the key.
 */
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
	[EntityType("2b87ca99-2089-4e32-b2a3-cb7bcecd8aae")]
	public class AmfDfmClearanceRule : AmfDfmRuleBase, IAmfDfmClearanceRule
	{
		public override Melnotro.Data.XLibraries.DataContracts.EntityReference Reference { get { return new EntityReference<IAmfDfmClearanceRule>(this); } }

		public AmfDfmClearanceRule(System.Guid id, Melnotro.Data.XLibraries.DataSource.ITypeMetadata type)
			: base(id, type)
		{
			// EntityTypeId here is this class's own hiding field, so metadata that IsOfType does
			// not match to it fails with ArgumentException naming "type".
			if (!type.IsOfType(EntityTypeId)) throw new System.ArgumentException("Invalid type metadata", "type");
		}

		public static new readonly System.Guid EntityTypeId = new System.Guid("2b87ca99-2089-4e32-b2a3-cb7bcecd8aae");

		public Melnotro.Data.Dimensional.DimValue Min
		{
			// This is an unboxing cast to a struct, so a null or differently typed stored value
			// throws instead of giving a default.
			get { return (Melnotro.Data.Dimensional.DimValue)GetPropertyValue("Min", EntityTypeId); }
			set { SetPropertyValue("Min", value); }
		}

		public EAmfPcbTopologyElement OtherElement
		{
			get { return (EAmfPcbTopologyElement)GetPropertyValue("OtherElement", EntityTypeId); }
			set { SetPropertyValue("OtherElement", value); }
		}
	}
}
