namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries
{
    #region Namespaces

    using Microsoft.OData.Client;
    using System.Collections.ObjectModel;
    using System.CodeDom.Compiler;

    #endregion
    
    /// <remarks>
    /// There are no comments for Melnotro.Data.XLibraries.EntityExtensionDto in the schema.
    /// </remarks>
    /// <KeyProperties>
    /// EntityId
    /// TypeExtensionId
    /// </KeyProperties>
    [Key("EntityId", "TypeExtensionId")]
    [OriginalName("EntityExtensionDto")]
    internal class EntityExtensionDto : BaseEntityType
    {
        /// <remarks>
        /// There are no comments for EntityId in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::System.Guid _EntityId;
        
        /// <remarks>
        /// There are no comments for TypeExtensionId in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::System.Guid _TypeExtensionId;
        
        /// <remarks>
        /// There are no comments for RevisionId in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _RevisionId;
        
        /// <remarks>
        /// There are no comments for Melnotro.Data.XLibraries.EntityExtensionDto in the schema.
        /// </remarks>
        /// <param name="entityId">
        /// Initial value of the <see cref="EntityId" /> property.
        /// </param>
        /// <param name="typeExtensionId">
        /// Initial value of the <see cref="TypeExtensionId" /> property.
        /// </param>
        /// <param name="revisionId">
        /// Initial value of the <see cref="RevisionId" /> property.
        /// </param>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static EntityExtensionDto CreateEntityExtensionDto(global::System.Guid entityId, global::System.Guid typeExtensionId, int revisionId)
        {
            EntityExtensionDto entityExtensionDto = new EntityExtensionDto();
            entityExtensionDto.EntityId = entityId;
            entityExtensionDto.TypeExtensionId = typeExtensionId;
            entityExtensionDto.RevisionId = revisionId;
            return entityExtensionDto;
        }
        
        /// <remarks>
        /// There are no comments for Property EntityId in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("EntityId")]
        public virtual global::System.Guid EntityId
        {
            get
            {
                return this._EntityId;
            }
            set
            {
                this._EntityId = value;
            }
        }
        
        /// <remarks>
        /// There are no comments for Property TypeExtensionId in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("TypeExtensionId")]
        public virtual global::System.Guid TypeExtensionId
        {
            get
            {
                return this._TypeExtensionId;
            }
            set
            {
                this._TypeExtensionId = value;
            }
        }
        
        /// <remarks>
        /// There are no comments for Property RevisionId in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("RevisionId")]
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
        
        /// <remarks>
        /// There are no comments for Properties in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Properties")]
        public virtual global::System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.PropertyValueDto> Properties
        {
            get
            {
                return this._Properties;
            }
            set
            {
                this._Properties = value;
            }
        }
        
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.PropertyValueDto> _Properties = new global::System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.PropertyValueDto>();
        
        #region Actions and functions
        /// <summary>
        /// There are no comments for GetRevision in the schema.
        /// </summary>
        [OriginalName("GetRevision")]
        public virtual DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEntityExtensionDataDto> GetRevision(int revision, global::System.Collections.Generic.ICollection<string> includes)
        {
            global::System.Uri uri;
            this.Context.TryGetUri(this, out uri);
            return this.Context.CreateFunctionQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEntityExtensionDataDto>(string.Join("/", global::System.Linq.Enumerable.Select(global::System.Linq.Enumerable.Skip(uri.Segments, this.Context.BaseUri.Segments.Length), s => s.Trim('/'))), "Melnotro.Data.XLibraries.GetRevision", false, new UriOperationParameter("revision", revision), new UriOperationParameter("includes", includes));
        }
        
        /// <summary>
        /// There are no comments for GetHistory in the schema.
        /// </summary>
        [OriginalName("GetHistory")]
        public virtual DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEntityExtensionDataDto> GetHistory(global::System.Nullable<int> sinceRevision, global::System.Collections.Generic.ICollection<string> includes)
        {
            global::System.Uri uri;
            this.Context.TryGetUri(this, out uri);
            return this.Context.CreateFunctionQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEntityExtensionDataDto>(string.Join("/", global::System.Linq.Enumerable.Select(global::System.Linq.Enumerable.Skip(uri.Segments, this.Context.BaseUri.Segments.Length), s => s.Trim('/'))), "Melnotro.Data.XLibraries.GetHistory", false, new UriOperationParameter("sinceRevision", sinceRevision), new UriOperationParameter("includes", includes));
        }
        
        /// <summary>
        /// There are no comments for GetHistoryByDate in the schema.
        /// </summary>
        [OriginalName("GetHistoryByDate")]
        public virtual DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEntityExtensionDataDto> GetHistoryByDate(global::System.Nullable<global::System.DateTimeOffset> sinceDate, global::System.Collections.Generic.ICollection<string> includes)
        {
            global::System.Uri uri;
            this.Context.TryGetUri(this, out uri);
            return this.Context.CreateFunctionQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEntityExtensionDataDto>(string.Join("/", global::System.Linq.Enumerable.Select(global::System.Linq.Enumerable.Skip(uri.Segments, this.Context.BaseUri.Segments.Length), s => s.Trim('/'))), "Melnotro.Data.XLibraries.GetHistoryByDate", false, new UriOperationParameter("sinceDate", sinceDate), new UriOperationParameter("includes", includes));
        }
        #endregion
    }
}
