using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using System;
using System.Collections.Generic;


namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    /// <summary>
    /// Represents a node within the UI tree representation.
    /// </summary>
    [EntityType("6cd731a6-4262-4221-bbe5-78252a643e73")]
    public class AmfUIElement : EntityBase, IAmfUIElement
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="AmfUIElement"/> class.
        /// </summary>
        /// <param name="id">Unique identifier of the entity.</param>
        /// <param name="type">Detailed type information for the entity element.</param>
        public AmfUIElement(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            // Throws ArgumentException if the metadata fails IsOfType for the UI element type.
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException(@"Invalid type metadata", nameof(type));
        }

        #endregion Construction

        /// <summary>
        /// Returns a reference to this entity, if this entity is an element in a library.
        /// </summary>
        public override EntityReference Reference => new EntityReference<IAmfUIElement>(this);

        #region Static entity type identifier

        /// <summary>
        /// Identifier of the entity type "AmfUIElement".
        /// </summary>
        public static readonly Guid EntityTypeId = new Guid("6cd731a6-4262-4221-bbe5-78252a643e73");

        #endregion Static entity type identifier

        #region IAmfUIElement

		/// <summary>
		/// Gets or sets a collection of UI element triggers.
		/// </summary>
		public ICollection<IEntityReference<IAmfUITriggerBase>> TriggersEx
		{
			// TriggersEx and Triggers are separate stored keys. A trigger added to one is not in
			// the other.
			get { return GetEntityReferenceCollectionPropertyValue<IAmfUITriggerBase>("TriggersEx"); }
			set { SetPropertyValue("TriggersEx", value); }
		}
		/// <summary>
		/// Gets or sets a collection of UI element triggers.
		/// </summary>
		public ICollection<IEntityReference<IAmfUITriggerBase>> Triggers
		{
			get { return GetEntityReferenceCollectionPropertyValue<IAmfUITriggerBase>("Triggers"); }
			set { SetPropertyValue("Triggers", value); }
		}
		/// <summary>
		/// Gets or sets the visibility of the element in the configured UI presenter.
		/// </summary>
		public Boolean IsVisible
		{
			get { return (Boolean)GetPropertyValue("IsVisible", EntityTypeId); }
			set { SetPropertyValue("IsVisible", value); }
		}
		/// <summary>
		/// Gets or sets a flag that indicates if the editor for the element can be modified.
		/// </summary>
		public Boolean IsEnabled
		{
			get { return (Boolean)GetPropertyValue("IsEnabled", EntityTypeId); }
			// Unboxing to Boolean throws if unset. This also applies to IsVisible.
			set { SetPropertyValue("IsEnabled", value); }
		}
		/// <summary>
		/// Gets or sets a non-constrained collection of child UI elements.
		/// </summary>
		public ICollection<IEntityReference<IAmfUIElement>> Children
		{
			// A setter exists alongside the collection getter, so the children can be replaced
			// wholesale as well as edited in place. Nothing here prevents an element from
			// referencing itself or an ancestor.
			get { return GetEntityReferenceCollectionPropertyValue<IAmfUIElement>("Children"); }
			set { SetPropertyValue("Children", value); }
		}

        #endregion IAmfUIElement
    }
}
