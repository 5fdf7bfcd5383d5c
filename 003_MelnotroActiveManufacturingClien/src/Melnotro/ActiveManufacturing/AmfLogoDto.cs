namespace Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing
{
    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.AmfLogoDto in the schema.
    /// </summary>
    internal class AmfLogoDto
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new AmfLogoDto object.
        /// </summary>
        /// <param name="contentType">Initial value of ContentType.</param>
        /// <param name="data">Initial value of Data.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static AmfLogoDto CreateAmfLogoDto(string contentType, byte[] data)
        {
            AmfLogoDto amfLogoDto = new AmfLogoDto();
            amfLogoDto.ContentType = contentType;
            amfLogoDto.Data = data;
            return amfLogoDto;
        }
        #endregion
        #region Properties
    
        /// <summary>
        /// There are no comments for Property ContentType in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="ContentType is required.")]
        public virtual string ContentType
        {
            get
            {
                return this._ContentType;
            }
            set
            {
                this._ContentType = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ContentType;
    
        /// <summary>
        /// There are no comments for Property Data in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Data is required.")]
        public virtual byte[] Data
        {
            get
            {
                return this._Data;
            }
            set
            {
                this._Data = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private byte[] _Data;
        #endregion
    }
}
