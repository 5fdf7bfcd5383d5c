/*
 * Entity class for a layer stackup template built on AmfOption. It has a total thickness, a
 * material type string, an electric layer count and a collection of layer references. Scalar
 * values are read and written by key through the inherited property store, while Layers comes from
 * a separate collection accessor and has no setter. The constructor rejects metadata of any other
 * type.
 */
using System;
using System.Collections.Generic;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
	[EntityType("9e292aad-6a91-46b3-9a56-9ad367e606fa")]
	public class AmfStackupTemplate : AmfOption, IAmfStackupTemplate
	{
		public override Melnotro.Data.XLibraries.DataContracts.EntityReference Reference { get { return new EntityReference<IAmfStackupTemplate>(this); } }

		public AmfStackupTemplate(System.Guid id, Melnotro.Data.XLibraries.DataSource.ITypeMetadata type)
			: base(id, type)
		{
			// IsOfType is tested against this class's EntityTypeId, the same GUID as the
			// attribute.
			if (!type.IsOfType(EntityTypeId)) throw new System.ArgumentException("Invalid type metadata", "type");
		}

		public static new readonly System.Guid EntityTypeId = new System.Guid("9e292aad-6a91-46b3-9a56-9ad367e606fa");

		public Melnotro.Data.Dimensional.LengthValue TotalThickness
		{
			// A plain cast to LengthValue. Nothing here checks it against the thicknesses of the
			// layers in Layers.
			get { return (Melnotro.Data.Dimensional.LengthValue)GetPropertyValue("TotalThickness", EntityTypeId); }
			set { SetPropertyValue("TotalThickness", value); }
		}

		public string MaterialType
		{
			// MaterialType is free text, and a null stored value is returned as null.
			get { return (string)GetPropertyValue("MaterialType", EntityTypeId); }
			set { SetPropertyValue("MaterialType", value); }
		}

		/// <summary>
		/// Unlike the other getters, this passes only the key and no EntityTypeId. The element type
		/// is plain IEntity, so the collection is not limited to any one layer entity type. Because
		/// the property has no setter, the collection itself cannot be replaced through it.
		/// </summary>
		public System.Collections.Generic.ICollection<Melnotro.Data.XLibraries.DataSource.IEntityReference<Melnotro.Data.XLibraries.DataSource.IEntity>> Layers { get { return GetEntityReferenceCollectionPropertyValue<Melnotro.Data.XLibraries.DataSource.IEntity>("Layers"); } }

		public int ElectricLayerCount
		{
			// This is unboxed as int, and nothing here compares it with the number of entries in
			// Layers.
			get { return (int)GetPropertyValue("ElectricLayerCount", EntityTypeId); }
			set { SetPropertyValue("ElectricLayerCount", value); }
		}
	}
}
