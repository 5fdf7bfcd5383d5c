using System.Linq;

namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries {
    /// <summary>
    /// There are no comments for LibraryDependencyDto in the schema.
    /// </summary>
    [Microsoft.OData.Client.KeyAttribute("RefLibraryId")]
    [Microsoft.OData.Client.OriginalNameAttribute("LibraryDependencyDto")]
    internal class LibraryDependencyDto : Microsoft.OData.Client.BaseEntityType {
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _RefLibraryId;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _NameHint;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _UriHint;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<bool> _IsSchemaOnly;
        /// <summary>
        /// Create a new LibraryDependencyDto object.
        /// </summary>
        /// <param name="refLibraryId">Initial value of RefLibraryId.</param>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static LibraryDependencyDto CreateLibraryDependencyDto(System.Guid refLibraryId) {
            LibraryDependencyDto libraryDependencyDto = new LibraryDependencyDto();
            libraryDependencyDto.RefLibraryId = refLibraryId;
            return libraryDependencyDto;
        }
        /// <summary>
        /// There are no comments for Property RefLibraryId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("RefLibraryId")]
        public virtual System.Guid RefLibraryId {
            get {
                return this._RefLibraryId;
            }
            set {
                this._RefLibraryId = value;
            }
        }

        /// <summary>
        /// There are no comments for Property NameHint in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("NameHint")]
        public virtual string NameHint {
            get {
                return this._NameHint;
            }
            set {
                this._NameHint = value;
            }
        }

        /// <summary>
        /// There are no comments for Property UriHint in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("UriHint")]
        public virtual string UriHint {
            get {
                return this._UriHint;
            }
            set {
                this._UriHint = value;
            }
        }

        /// <summary>
        /// There are no comments for Property IsSchemaOnly in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("IsSchemaOnly")]
        public virtual System.Nullable<bool> IsSchemaOnly {
            get {
                return this._IsSchemaOnly;
            }
            set {
                this._IsSchemaOnly = value;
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
        public virtual Microsoft.OData.Client.DataServiceQuerySingle<Revision_1OfLibraryDependencyDataDto> GetRevision(int revision, System.Collections.Generic.ICollection<string> includes) {
            System.Uri resourceUri;
            this.Context.TryGetUri(this, out resourceUri);
            return this.Context.CreateFunctionQuerySingle<Revision_1OfLibraryDependencyDataDto>(string.Join("/", resourceUri.Segments.Skip(this.Context.BaseUri.Segments.Length).Select(s => s.Trim('/'))), "Melnotro.Data.XLibraries.GetRevision", false, new Microsoft.OData.Client.UriOperationParameter("revision", revision), new Microsoft.OData.Client.UriOperationParameter("includes", includes));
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
        public virtual Microsoft.OData.Client.DataServiceQuery<Revision_1OfLibraryDependencyDataDto> GetHistory(System.Nullable<int> sinceRevision, System.Collections.Generic.ICollection<string> includes) {
            System.Uri resourceUri;
            this.Context.TryGetUri(this, out resourceUri);
            return this.Context.CreateFunctionQuery<Revision_1OfLibraryDependencyDataDto>(string.Join("/", resourceUri.Segments.Skip(this.Context.BaseUri.Segments.Length).Select(s => s.Trim('/'))), "Melnotro.Data.XLibraries.GetHistory", false, new Microsoft.OData.Client.UriOperationParameter("sinceRevision", sinceRevision), new Microsoft.OData.Client.UriOperationParameter("includes", includes));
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
        public virtual Microsoft.OData.Client.DataServiceQuery<Revision_1OfLibraryDependencyDataDto> GetHistoryByDate(System.Nullable<System.DateTimeOffset> sinceDate, System.Collections.Generic.ICollection<string> includes) {
            System.Uri resourceUri;
            this.Context.TryGetUri(this, out resourceUri);
            return this.Context.CreateFunctionQuery<Revision_1OfLibraryDependencyDataDto>(string.Join("/", resourceUri.Segments.Skip(this.Context.BaseUri.Segments.Length).Select(s => s.Trim('/'))), "Melnotro.Data.XLibraries.GetHistoryByDate", false, new Microsoft.OData.Client.UriOperationParameter("sinceDate", sinceDate), new Microsoft.OData.Client.UriOperationParameter("includes", includes));
        }
    }
}
