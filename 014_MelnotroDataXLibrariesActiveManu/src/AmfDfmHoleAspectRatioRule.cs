/*
 * Entity class for a hole aspect ratio rule whose Max and Min bounds are stored as plain strings
 * in the inherited property store. Nothing here parses, validates or compares them. The
 * constructor enforces matching type metadata.
 */
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
	[EntityType("12cb506e-20b3-4df2-8e55-2444dba5e490")]
	public class AmfDfmHoleAspectRatioRule : AmfDfmRuleBase, IAmfDfmHoleAspectRatioRule
	{
		public override Melnotro.Data.XLibraries.DataContracts.EntityReference Reference { get { return new EntityReference<IAmfDfmHoleAspectRatioRule>(this); } }

		public AmfDfmHoleAspectRatioRule(System.Guid id, Melnotro.Data.XLibraries.DataSource.ITypeMetadata type)
			: base(id, type)
		{
			// Rejects metadata unless IsOfType matches it to this class's EntityTypeId, which is
			// the GUID in the attribute above.
			if (!type.IsOfType(EntityTypeId)) throw new System.ArgumentException("Invalid type metadata", "type");
		}

		public static new readonly System.Guid EntityTypeId = new System.Guid("12cb506e-20b3-4df2-8e55-2444dba5e490");

		public string Max
		{
			// A string cast lets a null stored value through as null instead of throwing. Min
			// below behaves the same way.
			get { return (string)GetPropertyValue("Max", EntityTypeId); }
			set { SetPropertyValue("Max", value); }
		}

		public string Min
		{
			get { return (string)GetPropertyValue("Min", EntityTypeId); }
			set { SetPropertyValue("Min", value); }
		}
	}
}
