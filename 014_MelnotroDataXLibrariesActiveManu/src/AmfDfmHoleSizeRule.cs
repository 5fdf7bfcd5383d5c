/*
 * Entity class for a hole size rule with optional dimensional Max and Min bounds. Both getters
 * pass the raw stored object through ConvertToNullable rather than unboxing it, and both setters
 * take a Nullable<DimValue>, so null can be assigned to either bound.
 */
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
	[EntityType("c022d89f-75d5-44bd-9792-3f71dd1d35e5")]
	public class AmfDfmHoleSizeRule : AmfDfmRuleBase, IAmfDfmHoleSizeRule
	{
		public override Melnotro.Data.XLibraries.DataContracts.EntityReference Reference { get { return new EntityReference<IAmfDfmHoleSizeRule>(this); } }

		public AmfDfmHoleSizeRule(System.Guid id, Melnotro.Data.XLibraries.DataSource.ITypeMetadata type)
			: base(id, type)
		{
			// Wrong metadata throws ArgumentException before any property is touched.
			if (!type.IsOfType(EntityTypeId)) throw new System.ArgumentException("Invalid type metadata", "type");
		}

		public static new readonly System.Guid EntityTypeId = new System.Guid("c022d89f-75d5-44bd-9792-3f71dd1d35e5");

		public System.Nullable<Melnotro.Data.Dimensional.DimValue> Max
		{
			// Unlike the direct DimValue casts in the clearance and sliver rules, this getter
			// converts the stored object to DimValue? through ConvertToNullable.
			get { return ConvertToNullable<Melnotro.Data.Dimensional.DimValue>(GetPropertyValue("Max", EntityTypeId)); }
			set { SetPropertyValue("Max", value); }
		}

		public System.Nullable<Melnotro.Data.Dimensional.DimValue> Min
		{
			get { return ConvertToNullable<Melnotro.Data.Dimensional.DimValue>(GetPropertyValue("Min", EntityTypeId)); }
			set { SetPropertyValue("Min", value); }
		}
	}
}
