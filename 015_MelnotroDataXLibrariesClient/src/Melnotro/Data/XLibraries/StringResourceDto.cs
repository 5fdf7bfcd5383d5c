namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries
{
    #region Namespaces

    using Microsoft.OData.Client;
    using System.CodeDom.Compiler;

    #endregion
    
    /// <remarks>
    /// There are no comments for Melnotro.Data.XLibraries.StringResourceDto in the schema.
    /// </remarks>
    [OriginalName("StringResourceDto")]
    internal class StringResourceDto
    {
        /// <remarks>
        /// There are no comments for Culture in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Culture;
        
        /// <remarks>
        /// There are no comments for Value in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Value;
        
        /// <remarks>
        /// There are no comments for Property Culture in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Culture")]
        public virtual string Culture
        {
            get
            {
                return this._Culture;
            }
            set
            {
                this._Culture = value;
            }
        }
        
        /// <remarks>
        /// There are no comments for Property Value in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Value")]
        public virtual string Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                this._Value = value;
            }
        }
    }
}
