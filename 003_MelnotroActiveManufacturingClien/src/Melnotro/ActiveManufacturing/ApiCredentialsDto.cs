namespace Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing
{
    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.ApiCredentialsDto in the schema.
    /// </summary>
    internal class ApiCredentialsDto
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ApiCredentialsDto object.
        /// </summary>
        /// <param name="kind">Initial value of Kind.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static ApiCredentialsDto CreateApiCredentialsDto(ApiCredentialsKind kind)
        {
            ApiCredentialsDto apiCredentialsDto = new ApiCredentialsDto();
            apiCredentialsDto.Kind = kind;
            return apiCredentialsDto;
        }
        #endregion
        #region Properties
    
        /// <summary>
        /// There are no comments for Property Kind in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Kind is required.")]
        public virtual ApiCredentialsKind Kind
        {
            get
            {
                return this._Kind;
            }
            set
            {
                this._Kind = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private ApiCredentialsKind _Kind;
    
        /// <summary>
        /// There are no comments for Property AccountId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string AccountId
        {
            get
            {
                return this._AccountId;
            }
            set
            {
                this._AccountId = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _AccountId;
    
        /// <summary>
        /// There are no comments for Property Private in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string Private
        {
            get
            {
                return this._Private;
            }
            set
            {
                this._Private = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Private;
    
        /// <summary>
        /// There are no comments for Property Public in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string Public
        {
            get
            {
                return this._Public;
            }
            set
            {
                this._Public = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Public;
        #endregion
    }
}
