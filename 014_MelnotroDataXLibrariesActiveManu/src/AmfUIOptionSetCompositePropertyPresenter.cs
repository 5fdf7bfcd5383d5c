namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;
    using Melnotro.Data.XLibraries.DataContracts;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Serialization;
    
    public partial class AmfUIOptionSetCompositePropertyPresenter
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called PictureUrl.
        /// </summary>
        public string PictureUrl
        {
            // A plain string cast; a stored value of another type throws on read.
            get
            {
                return ((string)(this.GetPropertyValue("PictureUrl", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("PictureUrl", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the mappable property called Name.
        /// </summary>
        public LString Name
        {
            // Cast straight to LString, so null passes through and other stored types throw.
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
        /// Gets or sets the value of the mappable property called Hint.
        /// </summary>
        public LString Hint
        {
            // Same cast rule as Name.
            get
            {
                return ((LString)(this.GetPropertyValue("Hint", EntityTypeId)));
            }
            set
            {
                this.SetPropertyValue("Hint", value);
            }
        }
    }
    
#if false // Repeats IAmfUIOptionSetCompositePropertyPresenter in IAmfUIOptionSetCompositePropertyPresenter.cs (the fuller declaration, which is built).
    public partial interface IAmfUIOptionSetCompositePropertyPresenter
    {
        /// <summary>
        /// Gets or sets the value of the mappable property called PictureUrl.
        /// </summary>
        string PictureUrl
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
