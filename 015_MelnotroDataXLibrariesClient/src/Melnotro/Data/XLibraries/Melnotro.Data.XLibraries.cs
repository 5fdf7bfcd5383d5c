using System.Linq;

namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries
{
    /// <summary>
    /// There are no comments for PropertyDto in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("PropertyDto")]
    internal class PropertyDto
    {
        /// <summary>
        /// Create a new PropertyDto object.
        /// </summary>
        /// <param name="allowFreeText">Initial value of AllowFreeText.</param>
        /// <param name="defaultOrdering">Initial value of DefaultOrdering.</param>
        /// <param name="disableAutoUnit">Initial value of DisableAutoUnit.</param>
        /// <param name="isCollection">Initial value of IsCollection.</param>
        /// <param name="isOptional">Initial value of IsOptional.</param>
        /// <param name="isReadOnly">Initial value of IsReadOnly.</param>
        /// <param name="isSet">Initial value of IsSet.</param>
        /// <param name="name">Initial value of Name.</param>
        /// <param name="type">Initial value of Type.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static PropertyDto CreatePropertyDto(bool allowFreeText, int defaultOrdering, bool disableAutoUnit, bool isCollection, bool isOptional, bool isReadOnly, bool isSet, global::System.String name, global::System.String type)
        {
            PropertyDto propertyDto = new PropertyDto();
            propertyDto.AllowFreeText = allowFreeText;
            propertyDto.DefaultOrdering = defaultOrdering;
            propertyDto.DisableAutoUnit = disableAutoUnit;
            propertyDto.IsCollection = isCollection;
            propertyDto.IsOptional = isOptional;
            propertyDto.IsReadOnly = isReadOnly;
            propertyDto.IsSet = isSet;
            propertyDto.Name = name;
            propertyDto.Type = type;
            return propertyDto;
        }
        #region Properties
        /// <summary>
        /// There are no comments for Property AllowFreeText in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("AllowFreeText")]
        public virtual bool AllowFreeText
        {
            get
            {
                return this._AllowFreeText;
            }
            set
            {
                this._AllowFreeText = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _AllowFreeText;

        /// <summary>
        /// There are no comments for Property DefaultOrdering in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("DefaultOrdering")]
        public virtual int DefaultOrdering
        {
            get
            {
                return this._DefaultOrdering;
            }
            set
            {
                this._DefaultOrdering = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _DefaultOrdering;

        /// <summary>
        /// There are no comments for Property DisableAutoUnit in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("DisableAutoUnit")]
        public virtual bool DisableAutoUnit
        {
            get
            {
                return this._DisableAutoUnit;
            }
            set
            {
                this._DisableAutoUnit = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _DisableAutoUnit;

        /// <summary>
        /// There are no comments for Property IsCollection in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("IsCollection")]
        public virtual bool IsCollection
        {
            get
            {
                return this._IsCollection;
            }
            set
            {
                this._IsCollection = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _IsCollection;

        /// <summary>
        /// There are no comments for Property IsOptional in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("IsOptional")]
        public virtual bool IsOptional
        {
            get
            {
                return this._IsOptional;
            }
            set
            {
                this._IsOptional = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _IsOptional;

        /// <summary>
        /// There are no comments for Property IsReadOnly in the schema.
        /// </summary>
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
        private bool _IsReadOnly;

        /// <summary>
        /// There are no comments for Property IsSet in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("IsSet")]
        public virtual bool IsSet
        {
            get
            {
                return this._IsSet;
            }
            set
            {
                this._IsSet = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _IsSet;

        /// <summary>
        /// There are no comments for Property Name in the schema.
        /// </summary>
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
        private string _Name;

        /// <summary>
        /// There are no comments for Property Type in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Type")]
        public virtual string Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                this._Type = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Type;

        /// <summary>
        /// There are no comments for Property DisplayName in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("DisplayName")]
        public virtual System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.StringResourceDto> DisplayName
        {
            get
            {
                return this._DisplayName;
            }
            set
            {
                this._DisplayName = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.StringResourceDto> _DisplayName = new System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.StringResourceDto>();

        /// <summary>
        /// There are no comments for Property Description in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Description")]
        public virtual System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.StringResourceDto> Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this._Description = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.StringResourceDto> _Description = new System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.StringResourceDto>();

        /// <summary>
        /// There are no comments for Property Group in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Group")]
        public virtual string Group
        {
            get
            {
                return this._Group;
            }
            set
            {
                this._Group = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Group;

        /// <summary>
        /// There are no comments for Property EnumTypeId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("EnumTypeId")]
        public virtual System.Nullable<global::System.Guid> EnumTypeId
        {
            get
            {
                return this._EnumTypeId;
            }
            set
            {
                this._EnumTypeId = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<global::System.Guid> _EnumTypeId;

        /// <summary>
        /// There are no comments for Property Regex in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Regex")]
        public virtual string Regex
        {
            get
            {
                return this._Regex;
            }
            set
            {
                this._Regex = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Regex;

        /// <summary>
        /// There are no comments for Property RegexCI in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("RegexCI")]
        public virtual System.Nullable<bool> RegexCI
        {
            get
            {
                return this._RegexCI;
            }
            set
            {
                this._RegexCI = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<bool> _RegexCI;

        /// <summary>
        /// There are no comments for Property ExtensibleTypeId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("ExtensibleTypeId")]
        public virtual System.Nullable<global::System.Guid> ExtensibleTypeId
        {
            get
            {
                return this._ExtensibleTypeId;
            }
            set
            {
                this._ExtensibleTypeId = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<global::System.Guid> _ExtensibleTypeId;

        /// <summary>
        /// There are no comments for Property Dimension in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Dimension")]
        public virtual System.Nullable<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.Dimensional.Dimension> Dimension
        {
            get
            {
                return this._Dimension;
            }
            set
            {
                this._Dimension = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.Dimensional.Dimension> _Dimension;

        /// <summary>
        /// There are no comments for Property StrictUnitSystem in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("StrictUnitSystem")]
        public virtual string StrictUnitSystem
        {
            get
            {
                return this._StrictUnitSystem;
            }
            set
            {
                this._StrictUnitSystem = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _StrictUnitSystem;

        /// <summary>
        /// There are no comments for Property StrictUnit in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("StrictUnit")]
        public virtual string StrictUnit
        {
            get
            {
                return this._StrictUnit;
            }
            set
            {
                this._StrictUnit = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _StrictUnit;

        /// <summary>
        /// There are no comments for Property MinValue in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("MinValue")]
        public virtual global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.ValueDto MinValue
        {
            get
            {
                return this._MinValue;
            }
            set
            {
                this._MinValue = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.ValueDto _MinValue;

        /// <summary>
        /// There are no comments for Property MaxValue in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("MaxValue")]
        public virtual global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.ValueDto MaxValue
        {
            get
            {
                return this._MaxValue;
            }
            set
            {
                this._MaxValue = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.ValueDto _MaxValue;

        /// <summary>
        /// There are no comments for Property DefaultValue in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("DefaultValue")]
        public virtual global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.ValueDto DefaultValue
        {
            get
            {
                return this._DefaultValue;
            }
            set
            {
                this._DefaultValue = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.ValueDto _DefaultValue;
        #endregion
    }

    /// <summary>
    /// There are no comments for TypeDtoSingle in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("TypeDtoSingle")]
    internal class TypeDtoSingle : Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeDto>
    {
        /// <summary>
        /// Initialize a new TypeDtoSingle object.
        /// </summary>
        public TypeDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path)
            : 
                base(context, path)
        {
        }

        /// <summary>
        /// Initialize a new TypeDtoSingle object.
        /// </summary>
        public TypeDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable)
            : 
                base(context, path, isComposable)
        {
        }

        /// <summary>
        /// Initialize a new TypeDtoSingle object.
        /// </summary>
        public TypeDtoSingle(Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeDto> query)
            : 
                base(query)
        {
        }
    }

    /// <summary>
    /// There are no comments for TypeDto in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.OriginalNameAttribute("TypeDto")]
    internal class TypeDto : Microsoft.OData.Client.BaseEntityType
    {
        /// <summary>
        /// Create a new TypeDto object.
        /// </summary>
        /// <param name="ID">Initial value of Id.</param>
        /// <param name="baseTypeId">Initial value of BaseTypeId.</param>
        /// <param name="defaultOrdering">Initial value of DefaultOrdering.</param>
        /// <param name="isAbstract">Initial value of IsAbstract.</param>
        /// <param name="typeName">Initial value of TypeName.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static TypeDto CreateTypeDto(global::System.Guid ID, global::System.Guid baseTypeId, int defaultOrdering, bool isAbstract, global::System.String typeName)
        {
            TypeDto typeDto = new TypeDto();
            typeDto.Id = ID;
            typeDto.BaseTypeId = baseTypeId;
            typeDto.DefaultOrdering = defaultOrdering;
            typeDto.IsAbstract = isAbstract;
            typeDto.TypeName = typeName;
            return typeDto;
        }
        #region Properties
        /// <summary>
        /// There are no comments for Property Id in the schema.
        /// </summary>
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
        private global::System.Guid _Id;

        /// <summary>
        /// There are no comments for Property BaseTypeId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("BaseTypeId")]
        public virtual global::System.Guid BaseTypeId
        {
            get
            {
                return this._BaseTypeId;
            }
            set
            {
                this._BaseTypeId = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::System.Guid _BaseTypeId;

        /// <summary>
        /// There are no comments for Property DefaultOrdering in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("DefaultOrdering")]
        public virtual int DefaultOrdering
        {
            get
            {
                return this._DefaultOrdering;
            }
            set
            {
                this._DefaultOrdering = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _DefaultOrdering;

        /// <summary>
        /// There are no comments for Property IsAbstract in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("IsAbstract")]
        public virtual bool IsAbstract
        {
            get
            {
                return this._IsAbstract;
            }
            set
            {
                this._IsAbstract = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _IsAbstract;

        /// <summary>
        /// There are no comments for Property TypeName in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("TypeName")]
        public virtual string TypeName
        {
            get
            {
                return this._TypeName;
            }
            set
            {
                this._TypeName = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _TypeName;

        /// <summary>
        /// There are no comments for Property Properties in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Properties")]
        public virtual System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.PropertyDto> Properties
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
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.PropertyDto> _Properties = new System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.PropertyDto>();

        /// <summary>
        /// There are no comments for Property CategoryId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("CategoryId")]
        public virtual System.Nullable<global::System.Guid> CategoryId
        {
            get
            {
                return this._CategoryId;
            }
            set
            {
                this._CategoryId = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<global::System.Guid> _CategoryId;

        /// <summary>
        /// There are no comments for Property DisplayName in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("DisplayName")]
        public virtual System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.StringResourceDto> DisplayName
        {
            get
            {
                return this._DisplayName;
            }
            set
            {
                this._DisplayName = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.StringResourceDto> _DisplayName = new System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.StringResourceDto>();

        /// <summary>
        /// There are no comments for Property Description in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Description")]
        public virtual System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.StringResourceDto> Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this._Description = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.StringResourceDto> _Description = new System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.StringResourceDto>();

        /// <summary>
        /// There are no comments for Property DisplayNameProperties in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("DisplayNameProperties")]
        public virtual string DisplayNameProperties
        {
            get
            {
                return this._DisplayNameProperties;
            }
            set
            {
                this._DisplayNameProperties = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _DisplayNameProperties;

        /// <summary>
        /// There are no comments for Property DisplayNameFormat in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("DisplayNameFormat")]
        public virtual string DisplayNameFormat
        {
            get
            {
                return this._DisplayNameFormat;
            }
            set
            {
                this._DisplayNameFormat = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _DisplayNameFormat;
        #endregion
        /// <summary>
        /// There are no comments for GetRevision in the schema.
        /// </summary>
        /// <param name="revision">There are no comments for revision in the schema.</param>
        /// <param name="includes">There are no comments for includes in the schema.</param>
        [Microsoft.OData.Client.OriginalNameAttribute("GetRevision")]
        public virtual Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfTypeDataDto> GetRevision(int revision, global::System.Collections.Generic.ICollection<string> includes)
        {
            global::System.Uri uri;
            this.Context.TryGetUri(this, out uri);
            return this.Context.CreateFunctionQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfTypeDataDto>(string.Join("/", uri.Segments.Skip(this.Context.BaseUri.Segments.Length).Select(s => s.Trim('/'))), "Melnotro.Data.XLibraries.GetRevision", false, new Microsoft.OData.Client.UriOperationParameter("revision", revision), new Microsoft.OData.Client.UriOperationParameter("includes", includes));
        }

        /// <summary>
        /// There are no comments for GetHistory in the schema.
        /// </summary>
        /// <param name="sinceRevision">There are no comments for sinceRevision in the schema.</param>
        /// <param name="includes">There are no comments for includes in the schema.</param>
        [Microsoft.OData.Client.OriginalNameAttribute("GetHistory")]
        public virtual Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfTypeDataDto> GetHistory(global::System.Nullable<int> sinceRevision, global::System.Collections.Generic.ICollection<string> includes)
        {
            global::System.Uri uri;
            this.Context.TryGetUri(this, out uri);
            return this.Context.CreateFunctionQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfTypeDataDto>(string.Join("/", uri.Segments.Skip(this.Context.BaseUri.Segments.Length).Select(s => s.Trim('/'))), "Melnotro.Data.XLibraries.GetHistory", false, new Microsoft.OData.Client.UriOperationParameter("sinceRevision", sinceRevision), new Microsoft.OData.Client.UriOperationParameter("includes", includes));
        }

        /// <summary>
        /// There are no comments for GetHistoryByDate in the schema.
        /// </summary>
        /// <param name="sinceDate">There are no comments for sinceDate in the schema.</param>
        /// <param name="includes">There are no comments for includes in the schema.</param>
        [Microsoft.OData.Client.OriginalNameAttribute("GetHistoryByDate")]
        public virtual Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfTypeDataDto> GetHistoryByDate(global::System.Nullable<global::System.DateTimeOffset> sinceDate, global::System.Collections.Generic.ICollection<string> includes)
        {
            global::System.Uri uri;
            this.Context.TryGetUri(this, out uri);
            return this.Context.CreateFunctionQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfTypeDataDto>(string.Join("/", uri.Segments.Skip(this.Context.BaseUri.Segments.Length).Select(s => s.Trim('/'))), "Melnotro.Data.XLibraries.GetHistoryByDate", false, new Microsoft.OData.Client.UriOperationParameter("sinceDate", sinceDate), new Microsoft.OData.Client.UriOperationParameter("includes", includes));
        }
    }

    /// <summary>
    /// There are no comments for Revision`1OfTypeDataDto in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("Revision_1OfTypeDataDto")]
    internal class Revision_1OfTypeDataDto
    {
        /// <summary>
        /// Create a new Revision_1OfTypeDataDto object.
        /// </summary>
        /// <param name="item">Initial value of Item.</param>
        /// <param name="changeSetId">Initial value of ChangeSetId.</param>
        /// <param name="date">Initial value of Date.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static Revision_1OfTypeDataDto CreateRevision_1OfTypeDataDto(global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeDataDto item, int changeSetId, global::System.DateTimeOffset date)
        {
            Revision_1OfTypeDataDto revision_1OfTypeDataDto = new Revision_1OfTypeDataDto();
            if (item == null)
            {
                throw new global::System.ArgumentNullException("item");
            }
            revision_1OfTypeDataDto.Item = item;
            revision_1OfTypeDataDto.ChangeSetId = changeSetId;
            revision_1OfTypeDataDto.Date = date;
            return revision_1OfTypeDataDto;
        }
        #region Properties
        /// <summary>
        /// There are no comments for Property Item in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Item")]
        public virtual global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeDataDto Item
        {
            get
            {
                return this._Item;
            }
            set
            {
                this._Item = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeDataDto _Item;

        /// <summary>
        /// There are no comments for Property ChangeSetId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("ChangeSetId")]
        public virtual int ChangeSetId
        {
            get
            {
                return this._ChangeSetId;
            }
            set
            {
                this._ChangeSetId = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _ChangeSetId;

        /// <summary>
        /// There are no comments for Property Date in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Date")]
        public virtual global::System.DateTimeOffset Date
        {
            get
            {
                return this._Date;
            }
            set
            {
                this._Date = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::System.DateTimeOffset _Date;

        /// <summary>
        /// There are no comments for Property UserId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("UserId")]
        public virtual string UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                this._UserId = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _UserId;
        #endregion
    }

    /// <summary>
    /// There are no comments for TypeExtensionDataDto in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("TypeExtensionDataDto")]
    internal class TypeExtensionDataDto
    {
        /// <summary>
        /// Create a new TypeExtensionDataDto object.
        /// </summary>
        /// <param name="extendedTypeId">Initial value of ExtendedTypeId.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static TypeExtensionDataDto CreateTypeExtensionDataDto(global::System.Guid extendedTypeId)
        {
            TypeExtensionDataDto typeExtensionDataDto = new TypeExtensionDataDto();
            typeExtensionDataDto.ExtendedTypeId = extendedTypeId;
            return typeExtensionDataDto;
        }
        #region Properties
        /// <summary>
        /// There are no comments for Property ExtendedTypeId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("ExtendedTypeId")]
        public virtual global::System.Guid ExtendedTypeId
        {
            get
            {
                return this._ExtendedTypeId;
            }
            set
            {
                this._ExtendedTypeId = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::System.Guid _ExtendedTypeId;

        /// <summary>
        /// There are no comments for Property Properties in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Properties")]
        public virtual System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.PropertyDto> Properties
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
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.PropertyDto> _Properties = new System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.PropertyDto>();

        /// <summary>
        /// There are no comments for Property Id in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Id")]
        public virtual System.Nullable<global::System.Guid> Id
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
        private System.Nullable<global::System.Guid> _Id;
        #endregion
    }

    /// <summary>
    /// There are no comments for TypeExtensionDtoSingle in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("TypeExtensionDtoSingle")]
    internal class TypeExtensionDtoSingle : Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeExtensionDto>
    {
        /// <summary>
        /// Initialize a new TypeExtensionDtoSingle object.
        /// </summary>
        public TypeExtensionDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path)
            : 
                base(context, path)
        {
        }

        /// <summary>
        /// Initialize a new TypeExtensionDtoSingle object.
        /// </summary>
        public TypeExtensionDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable)
            : 
                base(context, path, isComposable)
        {
        }

        /// <summary>
        /// Initialize a new TypeExtensionDtoSingle object.
        /// </summary>
        public TypeExtensionDtoSingle(Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeExtensionDto> query)
            : 
                base(query)
        {
        }
    }
}
