namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries {
    
    /// <summary>
    /// Class representing the single entity returned by the service.
    /// </summary>
    /// <remarks>
    /// This type is the result of the $single system query option
    ///         applied.
    /// </remarks>
    [Microsoft.OData.Client.OriginalNameAttribute("EnumTypeDtoSingle")]
    internal class EnumTypeDtoSingle : Microsoft.OData.Client.DataServiceQuerySingle<EnumTypeDto> {
        /// <summary>
        /// Initializes a new DataServiceQuerySingle&lt;EnumTypeDto&gt;
        ///             instance.
        /// </summary>
        /// <param name="context">The context this query belongs to.</param>
        /// <param name="path">The path this query represents.</param>
        public EnumTypeDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path) : 
                base(context, path) {
        }
        
        /// <summary>
        /// Initializes a new DataServiceQuerySingle&lt;EnumTypeDto&gt;
        ///             instance.
        /// </summary>
        /// <param name="context">The context this query belongs to.</param>
        /// <param name="path">The path this query represents.</param>
        /// <param name="isComposable">Flag indicating if a composable model should
        ///             be used.</param>
        public EnumTypeDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable) : 
                base(context, path, isComposable) {
        }
        
        /// <summary>
        /// Initializes a new DataServiceQuerySingle&lt;EnumTypeDto&gt;
        ///             instance from an existing query.
        /// </summary>
        /// <param name="query">The query to copy.</param>
        public EnumTypeDtoSingle(Microsoft.OData.Client.DataServiceQuerySingle<EnumTypeDto> query) : 
                base(query) {
        }
    }
}
