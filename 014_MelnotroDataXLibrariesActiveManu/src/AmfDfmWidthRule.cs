/*
 * Entity class for a width rule with optional Max and Min dimensional bounds held by key in the
 * inherited property store. Each getter converts the stored object with ConvertToNullable, and
 * each setter takes a Nullable<DimValue>, so null is an accepted value.
 */
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
	[EntityType("579d1bb7-e467-4cf7-8446-f79fe0249503")]
	public class AmfDfmWidthRule : AmfDfmRuleBase, IAmfDfmWidthRule
	{
		public override Melnotro.Data.XLibraries.DataContracts.EntityReference Reference { get { return new EntityReference<IAmfDfmWidthRule>(this); } }

		public AmfDfmWidthRule(System.Guid id, Melnotro.Data.XLibraries.DataSource.ITypeMetadata type)
			: base(id, type)
		{
			// Construction fails with ArgumentException naming "type" when the metadata is not of
			// this type.
			if (!type.IsOfType(EntityTypeId)) throw new System.ArgumentException("Invalid type metadata", "type");
		}

		public static new readonly System.Guid EntityTypeId = new System.Guid("579d1bb7-e467-4cf7-8446-f79fe0249503");

		public System.Nullable<Melnotro.Data.Dimensional.DimValue> Max
		{
			// Reads pass EntityTypeId along with the key, while the setter below sends only "Max".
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
