/*
 * Entity class for a sliver rule holding one required dimensional Min in the inherited property
 * store. The constructor validates the type metadata against this class's own EntityTypeId.
 */
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
	[EntityType("ecaa6edd-093b-4ba9-81db-4cb3938d1791")]
	public class AmfDfmSliverRule : AmfDfmRuleBase, IAmfDfmSliverRule
	{
		public override Melnotro.Data.XLibraries.DataContracts.EntityReference Reference { get { return new EntityReference<IAmfDfmSliverRule>(this); } }

		public AmfDfmSliverRule(System.Guid id, Melnotro.Data.XLibraries.DataSource.ITypeMetadata type)
			: base(id, type)
		{
			if (!type.IsOfType(EntityTypeId)) throw new System.ArgumentException("Invalid type metadata", "type");
		}

		/// <summary>
		/// `new` hides the base EntityTypeId, and its value must stay equal to the attribute's GUID
		/// string.
		/// </summary>
		public static new readonly System.Guid EntityTypeId = new System.Guid("ecaa6edd-093b-4ba9-81db-4cb3938d1791");

		public Melnotro.Data.Dimensional.DimValue Min
		{
			// The direct unboxing means a null stored Min throws here.
			get { return (Melnotro.Data.Dimensional.DimValue)GetPropertyValue("Min", EntityTypeId); }
			set { SetPropertyValue("Min", value); }
		}
	}
}
