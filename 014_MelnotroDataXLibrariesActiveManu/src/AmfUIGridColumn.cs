/*
 * Entity class for a UI grid column built on AmfUIElement. It holds optional double sizes (XS, SM,
 * MD, LG, XL), a required int Size, a PaddingSize string and a Flex flag. Every value is read and
 * written by key through the inherited property store, and the getters pass EntityTypeId as well.
 * The constructor rejects metadata of any other type.
 */
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
	[EntityType("9f18e978-4d16-4e85-ad07-f7e406d85491")]
	public class AmfUIGridColumn : AmfUIElement, IAmfUIGridColumn
	{
		public override Melnotro.Data.XLibraries.DataContracts.EntityReference Reference { get { return new EntityReference<IAmfUIGridColumn>(this); } }

		public AmfUIGridColumn(System.Guid id, Melnotro.Data.XLibraries.DataSource.ITypeMetadata type)
			: base(id, type)
		{
			// Throws ArgumentException before any size value is read if the metadata is not of
			// this type.
			if (!type.IsOfType(EntityTypeId)) throw new System.ArgumentException("Invalid type metadata", "type");
		}

		public static new readonly System.Guid EntityTypeId = new System.Guid("9f18e978-4d16-4e85-ad07-f7e406d85491");

		public System.Nullable<double> XSSize
		{
			// The optional sizes go through ConvertToNullable to double?, so the setters also
			// accept null.
			get { return ConvertToNullable<double>(GetPropertyValue("XSSize", EntityTypeId)); }
			set { SetPropertyValue("XSSize", value); }
		}

		public System.Nullable<double> XLSize
		{
			get { return ConvertToNullable<double>(GetPropertyValue("XLSize", EntityTypeId)); }
			set { SetPropertyValue("XLSize", value); }
		}

		public System.Nullable<double> SMSize
		{
			get { return ConvertToNullable<double>(GetPropertyValue("SMSize", EntityTypeId)); }
			set { SetPropertyValue("SMSize", value); }
		}

		public int Size
		{
			// Unlike the optional sizes, Size is unboxed directly as int, so a null or non-int
			// stored value throws.
			get { return (int)GetPropertyValue("Size", EntityTypeId); }
			set { SetPropertyValue("Size", value); }
		}

		public string PaddingSize
		{
			// PaddingSize is kept as text; nothing here parses it.
			get { return (string)GetPropertyValue("PaddingSize", EntityTypeId); }
			set { SetPropertyValue("PaddingSize", value); }
		}

		public System.Nullable<double> MDSize
		{
			get { return ConvertToNullable<double>(GetPropertyValue("MDSize", EntityTypeId)); }
			set { SetPropertyValue("MDSize", value); }
		}

		public System.Nullable<double> LGSize
		{
			get { return ConvertToNullable<double>(GetPropertyValue("LGSize", EntityTypeId)); }
			set { SetPropertyValue("LGSize", value); }
		}

		public bool Flex
		{
			// An unboxing cast to bool that throws on a null stored value.
			get { return (bool)GetPropertyValue("Flex", EntityTypeId); }
			set { SetPropertyValue("Flex", value); }
		}
	}
}
