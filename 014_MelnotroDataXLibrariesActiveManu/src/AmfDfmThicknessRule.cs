/*
 * Entity class for a thickness rule with optional Max and Min dimensional bounds held by key in
 * the inherited property store. Reads go through ConvertToNullable, and writes accept a nullable
 * value, so either bound may be left empty.
 */
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
	[EntityType("ec771eaf-883e-4562-aa9f-bb96d371af6f")]
	public class AmfDfmThicknessRule : AmfDfmRuleBase, IAmfDfmThicknessRule
	{
		public override Melnotro.Data.XLibraries.DataContracts.EntityReference Reference { get { return new EntityReference<IAmfDfmThicknessRule>(this); } }

		public AmfDfmThicknessRule(System.Guid id, Melnotro.Data.XLibraries.DataSource.ITypeMetadata type)
			: base(id, type)
		{
			// IsOfType is checked against this class's EntityTypeId, so the base constructor has
			// already run when a mismatch throws ArgumentException.
			if (!type.IsOfType(EntityTypeId)) throw new System.ArgumentException("Invalid type metadata", "type");
		}

		public static new readonly System.Guid EntityTypeId = new System.Guid("ec771eaf-883e-4562-aa9f-bb96d371af6f");

		public System.Nullable<Melnotro.Data.Dimensional.DimValue> Max
		{
			// The stored object is converted to DimValue? here rather than unboxed, unlike the
			// single required Min of the clearance, expansion and sliver rules.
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
