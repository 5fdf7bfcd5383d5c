/*
 * Entity class for a UI adapter trigger built on AmfUITriggerBase. It adds only a Name string,
 * stored by key in the inherited property store, and the constructor rejects metadata of any other
 * type.
 */
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
	[EntityType("10dbbb4a-80a9-49dc-985d-4699b85c0566")]
	public class AmfUIAdapterTrigger : AmfUITriggerBase, IAmfUIAdapterTrigger
	{
		public override Melnotro.Data.XLibraries.DataContracts.EntityReference Reference { get { return new EntityReference<IAmfUIAdapterTrigger>(this); } }

		public AmfUIAdapterTrigger(System.Guid id, Melnotro.Data.XLibraries.DataSource.ITypeMetadata type)
			: base(id, type)
		{
			// Mismatched metadata throws ArgumentException naming "type".
			if (!type.IsOfType(EntityTypeId)) throw new System.ArgumentException("Invalid type metadata", "type");
		}

		public static new readonly System.Guid EntityTypeId = new System.Guid("10dbbb4a-80a9-49dc-985d-4699b85c0566");

		public string Name
		{
			// Reads pass EntityTypeId with the key, and a null stored name is returned as null.
			get { return (string)GetPropertyValue("Name", EntityTypeId); }
			set { SetPropertyValue("Name", value); }
		}
	}
}
