/*
 * Entity class for a PCB assembly option set, a flat record of counts, flags, board dimensions and
 * notes built on AmfOptionSet. Every property is a thin accessor over the inherited property
 * store: getters fetch the value by key together with EntityTypeId and cast it, and setters store
 * it by key alone. Nothing here relates the values to one another; for example, no count is
 * checked against the double-side flag. The constructor rejects metadata that is not of this type.
 */
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
	[EntityType("ba300a0e-6932-40f6-bef3-a5a1af4a07d6")]
	public class AmfPcbAsmOptionSet : AmfOptionSet, IAmfPcbAsmOptionSet
	{
		public override Melnotro.Data.XLibraries.DataContracts.EntityReference Reference { get { return new EntityReference<IAmfPcbAsmOptionSet>(this); } }

		public AmfPcbAsmOptionSet(System.Guid id, Melnotro.Data.XLibraries.DataSource.ITypeMetadata type)
			: base(id, type)
		{
			// Metadata is validated against this class's hiding EntityTypeId, not the AmfOptionSet
			// one.
			if (!type.IsOfType(EntityTypeId)) throw new System.ArgumentException("Invalid type metadata", "type");
		}

		/// <summary>
		/// Keep this string equal to the GUID in the EntityType attribute, since both identify this
		/// class.
		/// </summary>
		public static new readonly System.Guid EntityTypeId = new System.Guid("ba300a0e-6932-40f6-bef3-a5a1af4a07d6");

		public int XRayComponentCount
		{
			// An unboxing cast to int requires the stored object to be a boxed int; a null or a
			// value of another numeric type throws. The other int properties read the same way.
			get { return (int)GetPropertyValue("XRayComponentCount", EntityTypeId); }
			set { SetPropertyValue("XRayComponentCount", value); }
		}

		public bool THSoldering
		{
			// Unboxing to bool likewise throws on a null stored value. THSoldering, ThreeAntiPaint
			// and SmtDoubleSide all read this way.
			get { return (bool)GetPropertyValue("THSoldering", EntityTypeId); }
			set { SetPropertyValue("THSoldering", value); }
		}

		public bool ThreeAntiPaint
		{
			get { return (bool)GetPropertyValue("ThreeAntiPaint", EntityTypeId); }
			set { SetPropertyValue("ThreeAntiPaint", value); }
		}

		public int THPadCount
		{
			get { return (int)GetPropertyValue("THPadCount", EntityTypeId); }
			set { SetPropertyValue("THPadCount", value); }
		}

		public int THComponentTypeCount
		{
			get { return (int)GetPropertyValue("THComponentTypeCount", EntityTypeId); }
			set { SetPropertyValue("THComponentTypeCount", value); }
		}

		public int SmtPadCount
		{
			get { return (int)GetPropertyValue("SmtPadCount", EntityTypeId); }
			set { SetPropertyValue("SmtPadCount", value); }
		}

		public bool SmtDoubleSide
		{
			get { return (bool)GetPropertyValue("SmtDoubleSide", EntityTypeId); }
			set { SetPropertyValue("SmtDoubleSide", value); }
		}

		public int SmtComponentTypeCount
		{
			get { return (int)GetPropertyValue("SmtComponentTypeCount", EntityTypeId); }
			set { SetPropertyValue("SmtComponentTypeCount", value); }
		}

		public int Quantity
		{
			// Quantity is an int with no range check, so zero or negative values pass through
			// unchanged.
			get { return (int)GetPropertyValue("Quantity", EntityTypeId); }
			set { SetPropertyValue("Quantity", value); }
		}

		public Melnotro.Data.Dimensional.LengthValue PcbWidth
		{
			// Unlike the int and bool properties, this is a plain cast to LengthValue, and the
			// same cast is used for PcbHeight.
			get { return (Melnotro.Data.Dimensional.LengthValue)GetPropertyValue("PcbWidth", EntityTypeId); }
			set { SetPropertyValue("PcbWidth", value); }
		}

		public Melnotro.Data.Dimensional.LengthValue PcbHeight
		{
			get { return (Melnotro.Data.Dimensional.LengthValue)GetPropertyValue("PcbHeight", EntityTypeId); }
			set { SetPropertyValue("PcbHeight", value); }
		}

		public string Notes
		{
			// A string cast passes a null stored value through as null.
			get { return (string)GetPropertyValue("Notes", EntityTypeId); }
			set { SetPropertyValue("Notes", value); }
		}
	}
}
