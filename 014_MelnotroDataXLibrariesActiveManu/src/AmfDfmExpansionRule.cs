/*
 * Entity class for an expansion rule holding a single dimensional Min, stored in the inherited
 * property store under the key "Min". Construction fails for metadata that is not of this type.
 */
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
	[EntityType("afc849b9-3ec4-4ee6-9f5a-a6712d03c423")]
	public class AmfDfmExpansionRule : AmfDfmRuleBase, IAmfDfmExpansionRule
	{
		public override Melnotro.Data.XLibraries.DataContracts.EntityReference Reference { get { return new EntityReference<IAmfDfmExpansionRule>(this); } }

		public AmfDfmExpansionRule(System.Guid id, Melnotro.Data.XLibraries.DataSource.ITypeMetadata type)
			: base(id, type)
		{
			if (!type.IsOfType(EntityTypeId)) throw new System.ArgumentException("Invalid type metadata", "type");
		}

		/// <summary>
		/// This is the same GUID as the EntityType attribute above, and `new` hides the base
		/// class's EntityTypeId, so the two strings must change together.
		/// </summary>
		public static new readonly System.Guid EntityTypeId = new System.Guid("afc849b9-3ec4-4ee6-9f5a-a6712d03c423");

		public Melnotro.Data.Dimensional.DimValue Min
		{
			// DimValue is a struct, so a null stored value makes this cast throw.
			get { return (Melnotro.Data.Dimensional.DimValue)GetPropertyValue("Min", EntityTypeId); }
			set { SetPropertyValue("Min", value); }
		}
	}
}
