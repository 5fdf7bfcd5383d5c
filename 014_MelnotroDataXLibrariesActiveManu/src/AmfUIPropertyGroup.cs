namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    public partial class AmfUIPropertyGroup
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called Name.
        /// </summary>
        public LString Name
        {
            get
            {
                // Cast straight to LString; null passes through as null.
                return ((LString)(this.GetPropertyValue("Name", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("Name", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called IsExpanded.
        /// </summary>
        public bool IsExpanded
        {
            get
            {
                // Unboxing to bool: an unset value throws NullReferenceException instead of
                // reading as false.
                return ((bool)(this.GetPropertyValue("IsExpanded", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("IsExpanded", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called IsExpandable.
        /// </summary>
        public bool IsExpandable
        {
            get
            {
                // Same bool unboxing as IsExpanded; it must be stored before it is read.
                return ((bool)(this.GetPropertyValue("IsExpandable", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("IsExpandable", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called IsActivableBinding.
        /// </summary>
        public string IsActivableBinding
        {
            get
            {
                // Held as a string, apart from the bool IsActivable; a stored non-string value
                // throws InvalidCastException.
                return ((string)(this.GetPropertyValue("IsActivableBinding", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("IsActivableBinding", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called IsActivable.
        /// </summary>
        public bool IsActivable
        {
            get
            {
                // Bool unboxing: throws if unset, and a value of any other type also throws.
                return ((bool)(this.GetPropertyValue("IsActivable", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("IsActivable", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Hint.
        /// </summary>
        public LString Hint
        {
            get
            {
                // Cast straight to LString; a wrong stored type throws.
                return ((LString)(this.GetPropertyValue("Hint", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("Hint", value);
            }
        }
    }
    
#if false // Repeats IAmfUIPropertyGroup in IAmfUIPropertyGroup.cs (the fuller declaration, which is built).
    public partial interface IAmfUIPropertyGroup
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called Name.
        /// </summary>
        LString Name
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called IsExpanded.
        /// </summary>
        bool IsExpanded
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called IsExpandable.
        /// </summary>
        bool IsExpandable
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called IsActivableBinding.
        /// </summary>
        string IsActivableBinding
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called IsActivable.
        /// </summary>
        bool IsActivable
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
    }
#endif
}
