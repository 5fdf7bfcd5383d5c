using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using System;


namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    /// <summary>
    /// Represents a PCB layer aspect ratio constraint of a PCB fabrication specification.
    /// </summary>
    [EntityType("3c6b012f-4201-4858-b714-3090d8a9a0d7")]
    public class AmfDesignSpecAspectRatio : AmfDesignSpecItemBase, IAmfDesignSpecAspectRatio
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="AmfDesignSpecAspectRatio"/> class.
        /// </summary>
        /// <param name="id">Unique identifier of the entity.</param>
        /// <param name="type">Detailed type information for the entity element.</param>
        public AmfDesignSpecAspectRatio(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            // Checked after the AmfDesignSpecItemBase constructor has run. Throws
            // ArgumentException if the metadata fails IsOfType for this type.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException(@"Invalid type metadata", nameof(type));
        }

        #endregion Construction

        /// <summary>
        /// Returns a reference to this entity, if this entity is an element in a library.
        /// </summary>
        public override EntityReference Reference => new EntityReference<IAmfDesignSpecAspectRatio>(this);

        #region Static entity type identifier

        /// <summary>
        /// Identifier of the entity type "AmfDesignSpecAspectRatio".
        /// </summary>
        public static readonly Guid EntityTypeId = new Guid("3c6b012f-4201-4858-b714-3090d8a9a0d7");

        #endregion Static entity type identifier

        #region IAmfDesignSpecAspectRatio

		/// <summary>
		/// Gets or sets the minimum value (percent value) of the PCB layer aspect ratio constraint.
		/// </summary>
		public String Min
		{
			// A percent kept as a string, so ordering of Min against Max cannot be checked here
			// without parsing.
			get { return (String)GetPropertyValue("Min", EntityTypeId); }
			set { SetPropertyValue("Min", value); }
		}
		/// <summary>
		/// Gets or sets the maximum value  (percent value) of the PCB layer aspect ratio constraint.
		/// </summary>
		public String Max
		{
			// Also a string, so "100" and "100%" are both storable and are not normalised.
			get { return (String)GetPropertyValue("Max", EntityTypeId); }
			set { SetPropertyValue("Max", value); }
		}

        #endregion IAmfDesignSpecAspectRatio
    }
}
