using System.Linq;

namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries {
    /// <summary>
    /// There are no comments for CategoryDto in the schema.
    /// </summary>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.OriginalNameAttribute("CategoryDto")]
    internal class CategoryDto : Microsoft.OData.Client.BaseEntityType {
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _Id;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<System.Guid> _ParentId;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<int> _DefaultOrdering;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<StringResourceDto> _DisplayName = new System.Collections.ObjectModel.Collection<StringResourceDto>();
        /// <summary>
        /// Создание нового элемента CategoryDto
        /// </summary>
        /// <param name="ID">Исходное значение свойства Id</param>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static CategoryDto CreateCategoryDto(System.Guid ID) {
            CategoryDto categoryDto = new CategoryDto();
            categoryDto.Id = ID;
            return categoryDto;
        }
        /// <summary>
        /// There are no comments for Property Id in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Id")]
        public virtual System.Guid Id {
            get {
                return this._Id;
            }
            set {
                this._Id = value;
            }
        }

        /// <summary>
        /// There are no comments for Property ParentId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("ParentId")]
        public virtual System.Nullable<System.Guid> ParentId {
            get {
                return this._ParentId;
            }
            set {
                this._ParentId = value;
            }
        }

        /// <summary>
        /// There are no comments for Property DefaultOrdering in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("DefaultOrdering")]
        public virtual System.Nullable<int> DefaultOrdering {
            get {
                return this._DefaultOrdering;
            }
            set {
                this._DefaultOrdering = value;
            }
        }

        /// <summary>
        /// There are no comments for Property DisplayName in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("DisplayName")]
        public virtual System.Collections.ObjectModel.Collection<StringResourceDto> DisplayName {
            get {
                return this._DisplayName;
            }
            set {
                this._DisplayName = value;
            }
        }
        
        /// <summary>
        /// Operation GetRevision
        /// </summary>
        /// <returns>
        /// New value of the single
        ///             entity.
        /// </returns>
        /// <param name="revision">New value for the operation parameter revision.</param>
        /// <param name="includes">New value for the operation parameter
        ///             includes.</param>
        [Microsoft.OData.Client.OriginalNameAttribute("GetRevision")]
        public virtual Microsoft.OData.Client.DataServiceQuerySingle<Revision_1OfCategoryDataDto> GetRevision(int revision, System.Collections.Generic.ICollection<string> includes) {
            System.Uri resourceUri;
            this.Context.TryGetUri(this, out resourceUri);
            return this.Context.CreateFunctionQuerySingle<Revision_1OfCategoryDataDto>(string.Join("/", resourceUri.Segments.Skip(this.Context.BaseUri.Segments.Length).Select(s => s.Trim('/'))), "Melnotro.Data.XLibraries.GetRevision", false, new Microsoft.OData.Client.UriOperationParameter("revision", revision), new Microsoft.OData.Client.UriOperationParameter("includes", includes));
        }
        
        /// <summary>
        /// There are no comments for Melnotro.Data.XLibraries.GetHistory in the schema.
        /// </summary>
        /// <returns>
        /// New value of the Collection.
        /// </returns>
        /// <param name="sinceRevision">New value for the operation parameter
        ///             sinceRevision.</param>
        /// <param name="includes">New value for the operation parameter
        ///             includes.</param>
        [Microsoft.OData.Client.OriginalNameAttribute("GetHistory")]
        public virtual Microsoft.OData.Client.DataServiceQuery<Revision_1OfCategoryDataDto> GetHistory(System.Nullable<int> sinceRevision, System.Collections.Generic.ICollection<string> includes) {
            System.Uri resourceUri;
            this.Context.TryGetUri(this, out resourceUri);
            return this.Context.CreateFunctionQuery<Revision_1OfCategoryDataDto>(string.Join("/", resourceUri.Segments.Skip(this.Context.BaseUri.Segments.Length).Select(s => s.Trim('/'))), "Melnotro.Data.XLibraries.GetHistory", false, new Microsoft.OData.Client.UriOperationParameter("sinceRevision", sinceRevision), new Microsoft.OData.Client.UriOperationParameter("includes", includes));
        }
        
        /// <summary>
        /// There are no comments for Melnotro.Data.XLibraries.GetHistoryByDate in the schema.
        /// </summary>
        /// <returns>
        /// New value of the Collection.
        /// </returns>
        /// <param name="sinceDate">New value for the operation parameter
        ///             sinceDate.</param>
        /// <param name="includes">New value for the operation parameter
        ///             includes.</param>
        [Microsoft.OData.Client.OriginalNameAttribute("GetHistoryByDate")]
        public virtual Microsoft.OData.Client.DataServiceQuery<Revision_1OfCategoryDataDto> GetHistoryByDate(System.Nullable<System.DateTimeOffset> sinceDate, System.Collections.Generic.ICollection<string> includes) {
            System.Uri resourceUri;
            this.Context.TryGetUri(this, out resourceUri);
            return this.Context.CreateFunctionQuery<Revision_1OfCategoryDataDto>(string.Join("/", resourceUri.Segments.Skip(this.Context.BaseUri.Segments.Length).Select(s => s.Trim('/'))), "Melnotro.Data.XLibraries.GetHistoryByDate", false, new Microsoft.OData.Client.UriOperationParameter("sinceDate", sinceDate), new Microsoft.OData.Client.UriOperationParameter("includes", includes));
        }
    }
}
