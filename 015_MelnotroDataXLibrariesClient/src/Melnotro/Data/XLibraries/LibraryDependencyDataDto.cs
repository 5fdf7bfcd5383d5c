namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries {
    /// <summary>
    /// There are no comments for LibraryDependencyDataDto in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("LibraryDependencyDataDto")]
    internal class LibraryDependencyDataDto {
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<System.Guid> _RefLibraryId;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _NameHint;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _UriHint;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<bool> _IsSchemaOnly;
        /// <summary>
        /// There are no comments for Property RefLibraryId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("RefLibraryId")]
        public virtual System.Nullable<System.Guid> RefLibraryId {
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
    }
}
