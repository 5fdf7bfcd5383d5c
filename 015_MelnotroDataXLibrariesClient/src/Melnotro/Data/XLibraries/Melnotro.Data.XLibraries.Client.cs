using System.Linq;

namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries {
    /// <summary>
    /// There are no comments for EnumTypeDto in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.OriginalNameAttribute("EnumTypeDto")]
    internal class EnumTypeDto : Microsoft.OData.Client.BaseEntityType {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _Id;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _DefaultOrdering;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _EnumName;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<EnumValueDto> _Values = new System.Collections.ObjectModel.Collection<EnumValueDto>();

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<StringResourceDto> _DisplayName = new System.Collections.ObjectModel.Collection<StringResourceDto>();

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<StringResourceDto> _Description = new System.Collections.ObjectModel.Collection<StringResourceDto>();

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ValueType;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static EnumTypeDto CreateEnumTypeDto(System.Guid ID, int defaultOrdering, string enumName) {
            return new EnumTypeDto() {
                Id = ID,
                DefaultOrdering = defaultOrdering,
                EnumName = enumName,
            };
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Id")]
        public virtual System.Guid Id {
            get {
                return this._Id;
            }
            set {
                this._Id = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("DefaultOrdering")]
        public virtual int DefaultOrdering {
            get {
                return this._DefaultOrdering;
            }
            set {
                this._DefaultOrdering = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("EnumName")]
        public virtual string EnumName {
            get {
                return this._EnumName;
            }
            set {
                this._EnumName = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Values")]
        public virtual System.Collections.ObjectModel.Collection<EnumValueDto> Values {
            get {
                return this._Values;
            }
            set {
                this._Values = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("DisplayName")]
        public virtual System.Collections.ObjectModel.Collection<StringResourceDto> DisplayName {
            get {
                return this._DisplayName;
            }
            set {
                this._DisplayName = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Description")]
        public virtual System.Collections.ObjectModel.Collection<StringResourceDto> Description {
            get {
                return this._Description;
            }
            set {
                this._Description = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("ValueType")]
        public virtual string ValueType {
            get {
                return this._ValueType;
            }
            set {
                this._ValueType = value;
            }
        }
        
        [Microsoft.OData.Client.OriginalNameAttribute("GetRevision")]
        public virtual Microsoft.OData.Client.DataServiceQuerySingle<Revision_1OfEnumTypeDataDto> GetRevision(int revision, System.Collections.Generic.ICollection<string> includes) {
            System.Uri resourceUri;
            this.Context.TryGetUri(this, out resourceUri);
            return this.Context.CreateFunctionQuerySingle<Revision_1OfEnumTypeDataDto>(string.Join("/", resourceUri.Segments.Skip(this.Context.BaseUri.Segments.Length).Select(s => s.Trim('/'))), "Melnotro.Data.XLibraries.GetRevision", false, new Microsoft.OData.Client.UriOperationParameter("revision", revision), new Microsoft.OData.Client.UriOperationParameter("includes", includes));
        }
        
        [Microsoft.OData.Client.OriginalNameAttribute("GetHistory")]
        public virtual Microsoft.OData.Client.DataServiceQuery<Revision_1OfEnumTypeDataDto> GetHistory(System.Nullable<int> sinceRevision, System.Collections.Generic.ICollection<string> includes) {
            System.Uri resourceUri;
            this.Context.TryGetUri(this, out resourceUri);
            return this.Context.CreateFunctionQuery<Revision_1OfEnumTypeDataDto>(string.Join("/", resourceUri.Segments.Skip(this.Context.BaseUri.Segments.Length).Select(s => s.Trim('/'))), "Melnotro.Data.XLibraries.GetHistory", false, new Microsoft.OData.Client.UriOperationParameter("sinceRevision", sinceRevision), new Microsoft.OData.Client.UriOperationParameter("includes", includes));
        }
        
        [Microsoft.OData.Client.OriginalNameAttribute("GetHistoryByDate")]
        public virtual Microsoft.OData.Client.DataServiceQuery<Revision_1OfEnumTypeDataDto> GetHistoryByDate(System.Nullable<System.DateTimeOffset> sinceDate, System.Collections.Generic.ICollection<string> includes) {
            System.Uri resourceUri;
            this.Context.TryGetUri(this, out resourceUri);
            return this.Context.CreateFunctionQuery<Revision_1OfEnumTypeDataDto>(string.Join("/", resourceUri.Segments.Skip(this.Context.BaseUri.Segments.Length).Select(s => s.Trim('/'))), "Melnotro.Data.XLibraries.GetHistoryByDate", false, new Microsoft.OData.Client.UriOperationParameter("sinceDate", sinceDate), new Microsoft.OData.Client.UriOperationParameter("includes", includes));
        }
    }
    
    /// <summary>
    /// There are no comments for Melnotro.Data.XLibraries.Revision`1[Melnotro.Data.XLibraries.EnumTypeData] in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("Revision_1OfEnumTypeDataDto")]
    internal class Revision_1OfEnumTypeDataDto {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private EnumTypeDataDto _Item;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _ChangeSetId;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.DateTimeOffset _Date;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _UserId;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static Revision_1OfEnumTypeDataDto CreateRevision_1OfEnumTypeDataDto(EnumTypeDataDto item, int changeSetId, System.DateTimeOffset date) {
            Revision_1OfEnumTypeDataDto revision_1OfEnumTypeDataDto = new Revision_1OfEnumTypeDataDto();
            if ((item == null)) {
                throw new System.ArgumentNullException("item");
            }
            revision_1OfEnumTypeDataDto.Item = item;
            revision_1OfEnumTypeDataDto.ChangeSetId = changeSetId;
            revision_1OfEnumTypeDataDto.Date = date;
            return revision_1OfEnumTypeDataDto;
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Item")]
        public virtual EnumTypeDataDto Item {
            get {
                return this._Item;
            }
            set {
                this._Item = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("ChangeSetId")]
        public virtual int ChangeSetId {
            get {
                return this._ChangeSetId;
            }
            set {
                this._ChangeSetId = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Date")]
        public virtual System.DateTimeOffset Date {
            get {
                return this._Date;
            }
            set {
                this._Date = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("UserId")]
        public virtual string UserId {
            get {
                return this._UserId;
            }
            set {
                this._UserId = value;
            }
        }
    }
    
    /// <summary>
    /// There are no comments for Melnotro.Data.XLibraries.EnumTypeExtensionData in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("EnumTypeExtensionDataDto")]
    internal class EnumTypeExtensionDataDto {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _ExtendedEnumTypeId;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<EnumValueDto> _Values = new System.Collections.ObjectModel.Collection<EnumValueDto>();
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<System.Guid> _Id;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static EnumTypeExtensionDataDto CreateEnumTypeExtensionDataDto(System.Guid extendedEnumTypeId) {
            return new EnumTypeExtensionDataDto() {
                ExtendedEnumTypeId = extendedEnumTypeId,
            };
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("ExtendedEnumTypeId")]
        public virtual System.Guid ExtendedEnumTypeId {
            get {
                return this._ExtendedEnumTypeId;
            }
            set {
                this._ExtendedEnumTypeId = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Values")]
        public virtual System.Collections.ObjectModel.Collection<EnumValueDto> Values {
            get {
                return this._Values;
            }
            set {
                this._Values = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Id")]
        public virtual System.Nullable<System.Guid> Id {
            get {
                return this._Id;
            }
            set {
                this._Id = value;
            }
        }
    }
    
    /// <summary>
    /// Class to represent the query root of EnumTypeExtensionDto for the purpose of key resolving.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("EnumTypeExtensionDtoSingle")]
    internal class EnumTypeExtensionDtoSingle : Microsoft.OData.Client.DataServiceQuerySingle<EnumTypeExtensionDto> {
        
        public EnumTypeExtensionDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path) : 
                base(context, path) {
        }
        
        public EnumTypeExtensionDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable) : 
                base(context, path, isComposable) {
        }
        
        public EnumTypeExtensionDtoSingle(Microsoft.OData.Client.DataServiceQuerySingle<EnumTypeExtensionDto> query) : 
                base(query) {
        }
    }
    
    /// <summary>
    /// There are no comments for Melnotro.Data.XLibraries.EnumTypeExtension in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.OriginalNameAttribute("EnumTypeExtensionDto")]
    internal class EnumTypeExtensionDto : Microsoft.OData.Client.BaseEntityType {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _Id;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _ExtendedEnumTypeId;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<EnumValueDto> _Values = new System.Collections.ObjectModel.Collection<EnumValueDto>();
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static EnumTypeExtensionDto CreateEnumTypeExtensionDto(System.Guid ID, System.Guid extendedEnumTypeId) {
            return new EnumTypeExtensionDto() {
                Id = ID,
                ExtendedEnumTypeId = extendedEnumTypeId,
            };
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Id")]
        public virtual System.Guid Id {
            get {
                return this._Id;
            }
            set {
                this._Id = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("ExtendedEnumTypeId")]
        public virtual System.Guid ExtendedEnumTypeId {
            get {
                return this._ExtendedEnumTypeId;
            }
            set {
                this._ExtendedEnumTypeId = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Values")]
        public virtual System.Collections.ObjectModel.Collection<EnumValueDto> Values {
            get {
                return this._Values;
            }
            set {
                this._Values = value;
            }
        }

        [Microsoft.OData.Client.OriginalNameAttribute("GetRevision")]
        public virtual Microsoft.OData.Client.DataServiceQuerySingle<Revision_1OfEnumTypeExtensionDataDto> GetRevision(int revision, System.Collections.Generic.ICollection<string> includes) {
            System.Uri resourceUri;
            this.Context.TryGetUri(this, out resourceUri);
            return this.Context.CreateFunctionQuerySingle<Revision_1OfEnumTypeExtensionDataDto>(string.Join("/", resourceUri.Segments.Skip(this.Context.BaseUri.Segments.Length).Select(s => s.Trim('/'))), "Melnotro.Data.XLibraries.GetRevision", false, new Microsoft.OData.Client.UriOperationParameter("revision", revision), new Microsoft.OData.Client.UriOperationParameter("includes", includes));
        }
        
        [Microsoft.OData.Client.OriginalNameAttribute("GetHistory")]
        public virtual Microsoft.OData.Client.DataServiceQuery<Revision_1OfEnumTypeExtensionDataDto> GetHistory(System.Nullable<int> sinceRevision, System.Collections.Generic.ICollection<string> includes) {
            System.Uri resourceUri;
            this.Context.TryGetUri(this, out resourceUri);
            return this.Context.CreateFunctionQuery<Revision_1OfEnumTypeExtensionDataDto>(string.Join("/", resourceUri.Segments.Skip(this.Context.BaseUri.Segments.Length).Select(s => s.Trim('/'))), "Melnotro.Data.XLibraries.GetHistory", false, new Microsoft.OData.Client.UriOperationParameter("sinceRevision", sinceRevision), new Microsoft.OData.Client.UriOperationParameter("includes", includes));
        }
        
        [Microsoft.OData.Client.OriginalNameAttribute("GetHistoryByDate")]
        public virtual Microsoft.OData.Client.DataServiceQuery<Revision_1OfEnumTypeExtensionDataDto> GetHistoryByDate(System.Nullable<System.DateTimeOffset> sinceDate, System.Collections.Generic.ICollection<string> includes) {
            System.Uri resourceUri;
            this.Context.TryGetUri(this, out resourceUri);
            return this.Context.CreateFunctionQuery<Revision_1OfEnumTypeExtensionDataDto>(string.Join("/", resourceUri.Segments.Skip(this.Context.BaseUri.Segments.Length).Select(s => s.Trim('/'))), "Melnotro.Data.XLibraries.GetHistoryByDate", false, new Microsoft.OData.Client.UriOperationParameter("sinceDate", sinceDate), new Microsoft.OData.Client.UriOperationParameter("includes", includes));
        }
    }
    
    /// <summary>
    /// There are no comments for Melnotro.Data.XLibraries.Revision`1[Melnotro.Data.XLibraries.EnumTypeExtensionData] in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("Revision_1OfEnumTypeExtensionDataDto")]
    internal class Revision_1OfEnumTypeExtensionDataDto {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private EnumTypeExtensionDataDto _Item;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _ChangeSetId;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.DateTimeOffset _Date;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _UserId;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static Revision_1OfEnumTypeExtensionDataDto CreateRevision_1OfEnumTypeExtensionDataDto(EnumTypeExtensionDataDto item, int changeSetId, System.DateTimeOffset date) {
            Revision_1OfEnumTypeExtensionDataDto revision_1OfEnumTypeExtensionDataDto = new Revision_1OfEnumTypeExtensionDataDto();
            if ((item == null)) {
                throw new System.ArgumentNullException("item");
            }
            revision_1OfEnumTypeExtensionDataDto.Item = item;
            revision_1OfEnumTypeExtensionDataDto.ChangeSetId = changeSetId;
            revision_1OfEnumTypeExtensionDataDto.Date = date;
            return revision_1OfEnumTypeExtensionDataDto;
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Item")]
        public virtual EnumTypeExtensionDataDto Item {
            get {
                return this._Item;
            }
            set {
                this._Item = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("ChangeSetId")]
        public virtual int ChangeSetId {
            get {
                return this._ChangeSetId;
            }
            set {
                this._ChangeSetId = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Date")]
        public virtual System.DateTimeOffset Date {
            get {
                return this._Date;
            }
            set {
                this._Date = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("UserId")]
        public virtual string UserId {
            get {
                return this._UserId;
            }
            set {
                this._UserId = value;
            }
        }
    }
    
    /// <summary>
    /// There are no comments for TypeDataDto in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("TypeDataDto")]
    internal class TypeDataDto {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _BaseTypeId;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _DefaultOrdering;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _IsAbstract;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _TypeName;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<PropertyDto> _Properties = new System.Collections.ObjectModel.Collection<PropertyDto>();
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<System.Guid> _Id;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<System.Guid> _CategoryId;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<StringResourceDto> _DisplayName = new System.Collections.ObjectModel.Collection<StringResourceDto>();
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<StringResourceDto> _Description = new System.Collections.ObjectModel.Collection<StringResourceDto>();
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _DisplayNameProperties;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _DisplayNameFormat;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static TypeDataDto CreateTypeDataDto(System.Guid baseTypeId, int defaultOrdering, bool isAbstract, string typeName) {
            return new TypeDataDto() {
                BaseTypeId = baseTypeId,
                DefaultOrdering = defaultOrdering,
                IsAbstract = isAbstract,
                TypeName = typeName,
            };
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("BaseTypeId")]
        public virtual System.Guid BaseTypeId {
            get {
                return this._BaseTypeId;
            }
            set {
                this._BaseTypeId = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("DefaultOrdering")]
        public virtual int DefaultOrdering {
            get {
                return this._DefaultOrdering;
            }
            set {
                this._DefaultOrdering = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("IsAbstract")]
        public virtual bool IsAbstract {
            get {
                return this._IsAbstract;
            }
            set {
                this._IsAbstract = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("TypeName")]
        public virtual string TypeName {
            get {
                return this._TypeName;
            }
            set {
                this._TypeName = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Properties")]
        public virtual System.Collections.ObjectModel.Collection<PropertyDto> Properties {
            get {
                return this._Properties;
            }
            set {
                this._Properties = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Id")]
        public virtual System.Nullable<System.Guid> Id {
            get {
                return this._Id;
            }
            set {
                this._Id = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("CategoryId")]
        public virtual System.Nullable<System.Guid> CategoryId {
            get {
                return this._CategoryId;
            }
            set {
                this._CategoryId = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("DisplayName")]
        public virtual System.Collections.ObjectModel.Collection<StringResourceDto> DisplayName {
            get {
                return this._DisplayName;
            }
            set {
                this._DisplayName = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Description")]
        public virtual System.Collections.ObjectModel.Collection<StringResourceDto> Description {
            get {
                return this._Description;
            }
            set {
                this._Description = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("DisplayNameProperties")]
        public virtual string DisplayNameProperties {
            get {
                return this._DisplayNameProperties;
            }
            set {
                this._DisplayNameProperties = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("DisplayNameFormat")]
        public virtual string DisplayNameFormat {
            get {
                return this._DisplayNameFormat;
            }
            set {
                this._DisplayNameFormat = value;
            }
        }
    }
}
