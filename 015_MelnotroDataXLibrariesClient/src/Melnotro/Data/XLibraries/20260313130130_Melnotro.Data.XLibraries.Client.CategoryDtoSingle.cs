/*
 * Gives a typed single-result OData query for CategoryDto, built from a context and path or from
 * an existing query, with each constructor only forwarding to the base.
 */
namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries
{
    [Microsoft.OData.Client.OriginalNameAttribute("CategoryDtoSingle")]
    internal class CategoryDtoSingle : Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.CategoryDto>
    {
        public CategoryDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path) : 
                base(context, path)
        {
        }

        /// <summary>
        /// isComposable goes unchanged to the base, which uses it to decide whether more segments
        /// may follow this path.
        /// </summary>
        public CategoryDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable) : 
                base(context, path, isComposable)
        {
        }

        /// <summary>
        /// Re-types an existing CategoryDto single query without changing its context or path.
        /// </summary>
        public CategoryDtoSingle(Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.CategoryDto> query) : 
                base(query)
        {
        }
    }
}
