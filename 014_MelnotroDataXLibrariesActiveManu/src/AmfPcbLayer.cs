using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.MaterialLibrary;
using System;


namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    /// <summary>
    /// Contains information about a PCB (printed circuit board) layer.
    /// </summary>
    [EntityType("094c9b79-4309-4e94-be32-70752efae84f")]
    public class AmfPcbLayer : EntityBase, IAmfPcbLayer
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="AmfPcbLayer"/> class.
        /// </summary>
        /// <param name="id">Unique identifier of the entity.</param>
        /// <param name="type">Detailed type information for the entity element.</param>
        public AmfPcbLayer(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            // Throws ArgumentException when the metadata fails IsOfType for the layer entity type.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException(@"Invalid type metadata", nameof(type));
        }

        #endregion Construction

        /// <summary>
        /// Returns a reference to this entity, if this entity is an element in a library.
        /// </summary>
        public override EntityReference Reference => new EntityReference<IAmfPcbLayer>(this);

        #region Static entity type identifier

        /// <summary>
        /// Identifier of the entity type "AmfPcbLayer".
        /// </summary>
        public static readonly Guid EntityTypeId = new Guid("094c9b79-4309-4e94-be32-70752efae84f");

        #endregion Static entity type identifier

        #region IAmfPcbLayer

		/// <summary>
		/// Gets or sets the layer thickness.
		/// </summary>
		public LengthValue Thickness
		{
			get { return (LengthValue)GetPropertyValue("Thickness", EntityTypeId); }
			set { SetPropertyValue("Thickness", value); }
		}
		/// <summary>
		/// Gets or sets the name of the layer as it is known in the PCB domain, e.g. "TopLayer", "InternalPlane24" etc.
		/// </summary>
		public String Name
		{
			get { return (String)GetPropertyValue("Name", EntityTypeId); }
			set { SetPropertyValue("Name", value); }
		}
		/// <summary>
		/// Gets or sets the name of the applied material.
		/// </summary>
		public String MaterialName
		{
			get { return (String)GetPropertyValue("MaterialName", EntityTypeId); }
			// MaterialName and Material are separate stored properties, and nothing here keeps the
			// name consistent with the referenced material.
			set { SetPropertyValue("MaterialName", value); }
		}
		/// <summary>
		/// Gets or sets a reference to the PCB layer material.
		/// </summary>
		public IEntityReference<IPcbLayerMaterial> Material
		{
			get { return (IEntityReference<IPcbLayerMaterial>)GetPropertyValue("Material", EntityTypeId); }
			set { SetPropertyValue("Material", value); }
		}
		/// <summary>
		/// Gets or sets the type of the layer.
		/// </summary>
		public EAmfPcbLayerType LayerType
		{
			// Unboxing to the enum throws if nothing is stored, so an unset layer type cannot be
			// read.
			get { return (EAmfPcbLayerType)GetPropertyValue("LayerType", EntityTypeId); }
			set { SetPropertyValue("LayerType", value); }
		}

        #endregion IAmfPcbLayer
    }
}
