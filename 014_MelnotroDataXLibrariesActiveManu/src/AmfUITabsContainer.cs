namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    public partial class AmfUITabsContainer
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called SelectedIndex.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                // Unboxing to int: an unset value throws NullReferenceException instead of reading
                // as 0, and a value boxed as another numeric type throws InvalidCastException.
                return ((int)(this.GetPropertyValue("SelectedIndex", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("SelectedIndex", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called BorderThickness.
        /// </summary>
        public string BorderThickness
        {
            get
            {
                // A plain string cast; a wrong stored type throws.
                return ((string)(this.GetPropertyValue("BorderThickness", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("BorderThickness", value);
            }
        }
    }
    
#if false // Repeats IAmfUITabsContainer in IAmfUITabsContainer.cs (the fuller declaration, which is built).
    public partial interface IAmfUITabsContainer
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called SelectedIndex.
        /// </summary>
        int SelectedIndex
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
