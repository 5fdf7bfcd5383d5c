/*
 * Entity class for a UI content presenter built on AmfUIElement. It holds a Template string and an
 * untyped Content value, both in the inherited property store by key. The constructor rejects
 * metadata that is not of this type.
 */
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
	[EntityType("c625e637-9f4d-4da1-9a8d-9e172639683d")]
	public class AmfUIContentPresenter : AmfUIElement, IAmfUIContentPresenter
	{
		public override Melnotro.Data.XLibraries.DataContracts.EntityReference Reference { get { return new EntityReference<IAmfUIContentPresenter>(this); } }

		public AmfUIContentPresenter(System.Guid id, Melnotro.Data.XLibraries.DataSource.ITypeMetadata type)
			: base(id, type)
		{
			// The check uses this class's hiding EntityTypeId rather than the AmfUIElement one.
			if (!type.IsOfType(EntityTypeId)) throw new System.ArgumentException("Invalid type metadata", "type");
		}

		public static new readonly System.Guid EntityTypeId = new System.Guid("c625e637-9f4d-4da1-9a8d-9e172639683d");

		public string Template
		{
			// This is a string cast, so a null stored value comes back as null.
			get { return (string)GetPropertyValue("Template", EntityTypeId); }
			set { SetPropertyValue("Template", value); }
		}

		public object Content
		{
			// There is no cast here, so whatever object is stored, of any type and including null,
			// is returned unchanged.
			get { return GetPropertyValue("Content", EntityTypeId); }
			set { SetPropertyValue("Content", value); }
		}
	}
}
