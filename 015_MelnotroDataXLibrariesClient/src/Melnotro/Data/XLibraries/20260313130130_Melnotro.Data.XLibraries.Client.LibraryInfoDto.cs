using System.Linq;

namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries
{
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.OriginalNameAttribute("LibraryInfoDto")]
    internal class LibraryInfoDto : Microsoft.OData.Client.BaseEntityType
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::System.Guid _Id;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::System.Guid _WorkspaceId;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::System.Guid _KindId;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _RevisionId;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _SchemaRevisionId;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Name;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Uri;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _IsReadOnly;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _IsPublic;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _PublisherName;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.SharingMode ?_SharingMode;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static LibraryInfoDto CreateLibraryInfoDto(global::System.Guid ID, global::System.Guid workspaceId, global::System.Guid kindId, int revisionId, int schemaRevisionId, string name, string uri, bool isReadOnly, bool isPublic, string publisherName)
        {
            return new LibraryInfoDto
            {
                Id = ID,
                WorkspaceId = workspaceId,
                KindId = kindId,
                RevisionId = revisionId,
                SchemaRevisionId = schemaRevisionId,
                Name = name,
                Uri = uri,
                IsReadOnly = isReadOnly,
                IsPublic = isPublic,
                PublisherName = publisherName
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

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Uri")]
        public virtual string Uri
        {
            get
            {
                return this._Uri;
            }
            set
            {
                this._Uri = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("IsReadOnly")]
        public virtual bool IsReadOnly
        {
            get
            {
                return this._IsReadOnly;
            }
            set
            {
                this._IsReadOnly = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("IsPublic")]
        public virtual bool IsPublic
        {
            get
            {
                return this._IsPublic;
            }
            set
            {
                this._IsPublic = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("PublisherName")]
        public virtual string PublisherName
        {
            get
            {
                return this._PublisherName;
            }
            set
            {
                this._PublisherName = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("SharingMode")]
        public virtual global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.SharingMode? SharingMode
        {
            get
            {
                return this._SharingMode;
            }
            set
            {
                this._SharingMode = value;
            }
        }

        [Microsoft.OData.Client.OriginalNameAttribute("GetCaps")]
        public virtual Microsoft.OData.Client.DataServiceQuerySingle<Client.Melnotro.Data.XLibraries.LibraryCapsDto> GetCaps()
        {
            System.Uri uri;
            this.Context.TryGetUri(this, out uri);
            return this.Context.CreateFunctionQuerySingle<Client.Melnotro.Data.XLibraries.LibraryCapsDto>(string.Join("/", uri.Segments.Skip(this.Context.BaseUri.Segments.Length).Select(s => s.Trim('/'))), "Melnotro.Data.XLibraries.GetCaps", false);
        }
        [Microsoft.OData.Client.OriginalNameAttribute("GetDependencies")]
        public virtual Microsoft.OData.Client.DataServiceQuery<Client.Melnotro.Data.XLibraries.LibraryInfoDto> GetDependencies()
        {
            System.Uri uri;
            this.Context.TryGetUri(this, out uri);
            return this.Context.CreateFunctionQuery<Client.Melnotro.Data.XLibraries.LibraryInfoDto>(string.Join("/", uri.Segments.Skip(this.Context.BaseUri.Segments.Length).Select(s => s.Trim('/'))), "Melnotro.Data.XLibraries.GetDependencies", false);
        }
        [Microsoft.OData.Client.OriginalNameAttribute("GetSharingMode")]
        public virtual Microsoft.OData.Client.DataServiceQuerySingle<Client.Melnotro.Data.XLibraries.SharingMode> GetSharingMode()
        {
            System.Uri uri;
            this.Context.TryGetUri(this, out uri);
            return this.Context.CreateFunctionQuerySingle<Client.Melnotro.Data.XLibraries.SharingMode>(string.Join("/", uri.Segments.Skip(this.Context.BaseUri.Segments.Length).Select(s => s.Trim('/'))), "Melnotro.Data.XLibraries.GetSharingMode", false);
        }
        [Microsoft.OData.Client.OriginalNameAttribute("GetUsers")]
        public virtual Microsoft.OData.Client.DataServiceQuery<Client.Melnotro.Data.XLibraries.LibraryUserDto> GetUsers()
        {
            System.Uri uri;
            this.Context.TryGetUri(this, out uri);
            return this.Context.CreateFunctionQuery<Client.Melnotro.Data.XLibraries.LibraryUserDto>(string.Join("/", uri.Segments.Skip(this.Context.BaseUri.Segments.Length).Select(s => s.Trim('/'))), "Melnotro.Data.XLibraries.GetUsers", false);
        }
        [Microsoft.OData.Client.OriginalNameAttribute("Publish")]
        public virtual Microsoft.OData.Client.DataServiceActionQuery Publish()
        {
            var descriptor = this.Context.EntityTracker.TryGetEntityDescriptor(this);
            if (descriptor == null)
            {
                throw new System.Exception("cannot find entity");
            }
            return new Microsoft.OData.Client.DataServiceActionQuery(this.Context, descriptor.EditLink.OriginalString.Trim('/') + "/Melnotro.Data.XLibraries.Publish");
        }
        [Microsoft.OData.Client.OriginalNameAttribute("Unpublish")]
        public virtual Microsoft.OData.Client.DataServiceActionQuery Unpublish()
        {
            var descriptor = this.Context.EntityTracker.TryGetEntityDescriptor(this);
            if (descriptor == null)
            {
                throw new System.Exception("cannot find entity");
            }
            return new Microsoft.OData.Client.DataServiceActionQuery(this.Context, descriptor.EditLink.OriginalString.Trim('/') + "/Melnotro.Data.XLibraries.Unpublish");
        }
        [Microsoft.OData.Client.OriginalNameAttribute("SetName")]
        public virtual Microsoft.OData.Client.DataServiceActionQuery SetName(string name)
        {
            var descriptor = this.Context.EntityTracker.TryGetEntityDescriptor(this);
            if (descriptor == null)
            {
                throw new System.Exception("cannot find entity");
            }
            return new Microsoft.OData.Client.DataServiceActionQuery(this.Context, descriptor.EditLink.OriginalString.Trim('/') + "/Melnotro.Data.XLibraries.SetName",
                new Microsoft.OData.Client.BodyOperationParameter("name", name));
        }
        [Microsoft.OData.Client.OriginalNameAttribute("SetKind")]
        public virtual Microsoft.OData.Client.DataServiceActionQuery SetKind(global::System.Guid kindId)
        {
            var descriptor = this.Context.EntityTracker.TryGetEntityDescriptor(this);
            if (descriptor == null)
            {
                throw new System.Exception("cannot find entity");
            }
            return new Microsoft.OData.Client.DataServiceActionQuery(this.Context, descriptor.EditLink.OriginalString.Trim('/') + "/Melnotro.Data.XLibraries.SetKind",
                new Microsoft.OData.Client.BodyOperationParameter("kindId", kindId));
        }
        [Microsoft.OData.Client.OriginalNameAttribute("SetSharingMode")]
        public virtual Microsoft.OData.Client.DataServiceActionQuery SetSharingMode(Client.Melnotro.Data.XLibraries.SharingMode sharingMode)
        {
            var descriptor = this.Context.EntityTracker.TryGetEntityDescriptor(this);
            if (descriptor == null)
            {
                throw new System.Exception("cannot find entity");
            }
            return new Microsoft.OData.Client.DataServiceActionQuery(this.Context, descriptor.EditLink.OriginalString.Trim('/') + "/Melnotro.Data.XLibraries.SetSharingMode",
                new Microsoft.OData.Client.BodyOperationParameter("sharingMode", sharingMode));
        }
        [Microsoft.OData.Client.OriginalNameAttribute("SetUsers")]
        public virtual Microsoft.OData.Client.DataServiceActionQuery SetUsers(global::System.Collections.Generic.ICollection<Client.Melnotro.Data.XLibraries.LibraryUserDto> users)
        {
            var descriptor = this.Context.EntityTracker.TryGetEntityDescriptor(this);
            if (descriptor == null)
            {
                throw new System.Exception("cannot find entity");
            }
            return new Microsoft.OData.Client.DataServiceActionQuery(this.Context, descriptor.EditLink.OriginalString.Trim('/') + "/Melnotro.Data.XLibraries.SetUsers",
                new Microsoft.OData.Client.BodyOperationParameter("users", users));
        }
        [Microsoft.OData.Client.OriginalNameAttribute("ClearLibrary")]
        public virtual Microsoft.OData.Client.DataServiceActionQuery ClearLibrary()
        {
            var descriptor = this.Context.EntityTracker.TryGetEntityDescriptor(this);
            if (descriptor == null)
            {
                throw new System.Exception("cannot find entity");
            }
            return new Microsoft.OData.Client.DataServiceActionQuery(this.Context, descriptor.EditLink.OriginalString.Trim('/') + "/Melnotro.Data.XLibraries.ClearLibrary");
        }
        [Microsoft.OData.Client.OriginalNameAttribute("SetRestoreDumpMode")]
        public virtual Microsoft.OData.Client.DataServiceActionQuery SetRestoreDumpMode(int revisionId, int schemaRevisionId)
        {
            var descriptor = this.Context.EntityTracker.TryGetEntityDescriptor(this);
            if (descriptor == null)
            {
                throw new System.Exception("cannot find entity");
            }
            return new Microsoft.OData.Client.DataServiceActionQuery(this.Context, descriptor.EditLink.OriginalString.Trim('/') + "/Melnotro.Data.XLibraries.SetRestoreDumpMode",
                new Microsoft.OData.Client.BodyOperationParameter("revisionId", revisionId), new Microsoft.OData.Client.BodyOperationParameter("schemaRevisionId", schemaRevisionId));
        }
    }
}
