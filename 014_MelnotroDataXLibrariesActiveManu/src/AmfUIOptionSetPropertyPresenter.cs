namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using System;
    using System.Collections.Generic;
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    public partial class AmfUIOptionSetPropertyPresenter
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called StrictUnit.
        /// </summary>
        public string StrictUnit
        {
            // A plain string cast: a wrong stored type throws, and null is returned as null.
            get
            {
                return ((string)(this.GetPropertyValue("StrictUnit", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("StrictUnit", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called SimpleItems.
        /// </summary>
        public ICollection<System.Object> SimpleItems
        {
            // Returned as a bare ICollection of object, so the item types are not checked here; a
            // stored value of another type throws InvalidCastException.
            get
            {
                return ((ICollection<System.Object>)(this.GetPropertyValue("SimpleItems", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("SimpleItems", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called SelectorItems.
        /// </summary>
        public ICollection<IEntityReference<IAmfUISelectorItem>> SelectorItems
        {
            // Read through the entity-reference collection helper, not through a cast with
            // EntityTypeId like the other properties.
            get
            {
                return this.GetEntityReferenceCollectionPropertyValue<IAmfUISelectorItem>("SelectorItems");
            }
            // Stored through the same generic setter as the plain values.
            set
            {
                this.SetPropertyValue("SelectorItems", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Placeholder.
        /// </summary>
        public LString Placeholder
        {
            // Cast straight to LString; null passes through and other stored types throw.
            get
            {
                return ((LString)(this.GetPropertyValue("Placeholder", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("Placeholder", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Name.
        /// </summary>
        public LString Name
        {
            get
            {
                return ((LString)(this.GetPropertyValue("Name", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("Name", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called ItemsFilters.
        /// </summary>
        public ICollection<IEntityReference<IAmfUISelectorItemFilter>> ItemsFilters
        {
            get
            {
                // Read through the typed reference-collection helper, like SelectorItems.
                return this.GetEntityReferenceCollectionPropertyValue<IAmfUISelectorItemFilter>("ItemsFilters");
            }
            set
            {
                this.SetPropertyValue("ItemsFilters", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Hint.
        /// </summary>
        public LString Hint
        {
            // Same LString cast rule as Placeholder.
            get
            {
                return ((LString)(this.GetPropertyValue("Hint", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("Hint", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called EnumTypeId.
        /// </summary>
        public Nullable<Guid> EnumTypeId
        {
            get
            {
                // Converted with ConvertToNullable instead of cast, so the getter can return null
                // when the id is unset.
                return this.ConvertToNullable<System.Guid>(this.GetPropertyValue("EnumTypeId", EntityTypeId));
            }
            set
            {
                this.SetPropertyValue("EnumTypeId", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called EditorOptions.
        /// </summary>
        public string EditorOptions
        {
            get
            {
                // A plain string cast; a stored value of another type throws on read.
                return ((string)(this.GetPropertyValue("EditorOptions", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("EditorOptions", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called EditorKind.
        /// </summary>
        public Nullable<EAmfPropertyEditorKind> EditorKind
        {
            get
            {
                // Read through ConvertToNullable, so an unset editor kind can come back as null
                // instead of throwing.
                return this.ConvertToNullable<EAmfPropertyEditorKind>(this.GetPropertyValue("EditorKind", EntityTypeId));
            }
            set
            {
                this.SetPropertyValue("EditorKind", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Binding.
        /// </summary>
        public string Binding
        {
            get
            {
                // A plain string cast; a stored value of another type throws on read.
                return ((string)(this.GetPropertyValue("Binding", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("Binding", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called AllowOverride.
        /// </summary>
        public bool AllowOverride
        {
            // Unboxing to bool: an unset value throws NullReferenceException instead of reading as
            // false.
            get
            {
                return ((bool)(this.GetPropertyValue("AllowOverride", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("AllowOverride", value);
            }
        }
    }
    
#if false // Repeats IAmfUIOptionSetPropertyPresenter in IAmfUIOptionSetPropertyPresenter.cs (the fuller declaration, which is built).
    public partial interface IAmfUIOptionSetPropertyPresenter
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called StrictUnit.
        /// </summary>
        string StrictUnit
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called SimpleItems.
        /// </summary>
        ICollection<System.Object> SimpleItems
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called SelectorItems.
        /// </summary>
        ICollection<IEntityReference<IAmfUISelectorItem>> SelectorItems
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Placeholder.
        /// </summary>
        LString Placeholder
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Name.
        /// </summary>
        LString Name
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called ItemsFilters.
        /// </summary>
        ICollection<IEntityReference<IAmfUISelectorItemFilter>> ItemsFilters
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Hint.
        /// </summary>
        LString Hint
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called EnumTypeId.
        /// </summary>
        Nullable<Guid> EnumTypeId
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called EditorOptions.
        /// </summary>
        string EditorOptions
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called EditorKind.
        /// </summary>
        Nullable<EAmfPropertyEditorKind> EditorKind
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Binding.
        /// </summary>
        string Binding
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called AllowOverride.
        /// </summary>
        bool AllowOverride
        {
            get;
            set;
        }
    }
#endif
}
