namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries
{
    [Microsoft.OData.Client.OriginalNameAttribute("LibraryCapsDto")]
    internal class LibraryCapsDto
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::System.Guid _Id;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _IsHistorySupported;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _IsSecuritySupported;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::System.Guid _KindId;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _RevisionId;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _SchemaRevisionId;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::System.Guid _WorkspaceId;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Version;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Name;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static LibraryCapsDto CreateLibraryCapsDto(global::System.Guid ID, bool isHistorySupported, bool isSecuritySupported, global::System.Guid kindId, int revisionId, int schemaRevisionId, global::System.Guid workspaceId)
        {
            return new LibraryCapsDto
            {
                Id = ID,
                IsHistorySupported = isHistorySupported,
                IsSecuritySupported = isSecuritySupported,
                KindId = kindId,
                RevisionId = revisionId,
                SchemaRevisionId = schemaRevisionId,
                WorkspaceId = workspaceId
            };
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Id")]
        public virtual global::System.Guid Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("IsHistorySupported")]
        public virtual bool IsHistorySupported
        {
            get
            {
                return this._IsHistorySupported;
            }
            set
            {
                this._IsHistorySupported = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("IsSecuritySupported")]
        public virtual bool IsSecuritySupported
        {
            get
            {
                return this._IsSecuritySupported;
            }
            set
            {
                this._IsSecuritySupported = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("KindId")]
        public virtual global::System.Guid KindId
        {
            get
            {
                return this._KindId;
            }
            set
            {
                this._KindId = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("RevisionId")]
        public virtual int RevisionId
        {
            get
            {
                return this._RevisionId;
            }
            set
            {
                this._RevisionId = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("SchemaRevisionId")]
        public virtual int SchemaRevisionId
        {
            get
            {
                return this._SchemaRevisionId;
            }
            set
            {
                this._SchemaRevisionId = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("WorkspaceId")]
        public virtual global::System.Guid WorkspaceId
        {
            get
            {
                return this._WorkspaceId;
            }
            set
            {
                this._WorkspaceId = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Version")]
        public virtual string Version
        {
            get
            {
                return this._Version;
            }
            set
            {
                this._Version = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Name")]
        public virtual string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
            }
        }
    }
}
