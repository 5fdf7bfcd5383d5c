using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using System;


namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    /// <summary>
    /// Represents a fabrication PCB board constraint attribute applied to a specification item that is kept on a specific layer.
    /// </summary>
    [EntityType("08940887-ebb3-4bce-b828-ad2d2d53cc36")]
    public class AmfDesignSpecItemByLayerBase : AmfDesignSpecItemBase, IAmfDesignSpecItemByLayerBase
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="AmfDesignSpecItemByLayerBase"/> class.
        /// </summary>
        /// <param name="id">Unique identifier of the entity.</param>
        /// <param name="type">Detailed type information for the entity element.</param>
        public AmfDesignSpecItemByLayerBase(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            // Throws ArgumentException when the metadata fails IsOfType for this type.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException(@"Invalid type metadata", nameof(type));
        }

        #endregion Construction

        /// <summary>
        /// Returns a reference to this entity, if this entity is an element in a library.
        /// </summary>
        public override EntityReference Reference => new EntityReference<IAmfDesignSpecItemByLayerBase>(this);

        #region Static entity type identifier

        /// <summary>
        /// Identifier of the entity type "AmfDesignSpecItemByLayerBase".
        /// </summary>
        public static readonly Guid EntityTypeId = new Guid("08940887-ebb3-4bce-b828-ad2d2d53cc36");

        #endregion Static entity type identifier

        #region IAmfDesignSpecItemByLayerBase

		/// <summary>
		/// Gets or sets a reference to a topology layer which the design specification item refers to.
		/// </summary>
		public EAmfPcbTopologyLayerKind Layer
		{
			// Unboxing to the enum throws when no layer is stored.
			get { return (EAmfPcbTopologyLayerKind)GetPropertyValue("Layer", EntityTypeId); }
			set { SetPropertyValue("Layer", value); }
		}

        #endregion IAmfDesignSpecItemByLayerBase
    }
}
