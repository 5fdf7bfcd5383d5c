namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    public partial class AmfUIScrollContainer
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called VerticalBehavior.
        /// </summary>
        public string VerticalBehavior
        {
            get
            {
                // Held as text; a plain string cast means a stored non-string value throws
                // InvalidCastException.
                return ((string)(this.GetPropertyValue("VerticalBehavior", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("VerticalBehavior", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called HorizontalBehavior.
        /// </summary>
        public string HorizontalBehavior
        {
            get
            {
                // Same string rule as VerticalBehavior.
                return ((string)(this.GetPropertyValue("HorizontalBehavior", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("HorizontalBehavior", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called BorderThickness.
        /// </summary>
        public string BorderThickness
        {
            get
            {
                // A plain string cast; null is returned as null.
                return ((string)(this.GetPropertyValue("BorderThickness", EntityTypeId)));
            }
            set
            {
                // The setter stores by name only; the getter also passes EntityTypeId.
                this.SetPropertyValue("BorderThickness", value);
            }
        }
    }
    
#if false // Repeats IAmfUIScrollContainer in IAmfUIScrollContainer.cs (the fuller declaration, which is built).
    public partial interface IAmfUIScrollContainer
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called VerticalBehavior.
        /// </summary>
        string VerticalBehavior
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called HorizontalBehavior.
        /// </summary>
        string HorizontalBehavior
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called BorderThickness.
        /// </summary>
        string BorderThickness
        {
            get;
            set;
        }
    }
#endif
}
