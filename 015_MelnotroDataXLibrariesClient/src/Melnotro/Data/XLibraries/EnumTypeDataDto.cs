namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries {
    /// <summary>
    /// There are no comments for EnumTypeDataDto in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("EnumTypeDataDto")]
    internal class EnumTypeDataDto {
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _DefaultOrdering;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _EnumName;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<System.Guid> _Id;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ValueType;
        /// <summary>
        /// Create a new EnumTypeDataDto object.
        /// </summary>
        /// <param name="defaultOrdering">Initial value of DefaultOrdering.</param>
        /// <param name="enumName">Initial value of EnumName.</param>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static EnumTypeDataDto CreateEnumTypeDataDto(int defaultOrdering, string enumName) {
            EnumTypeDataDto enumTypeDataDto = new EnumTypeDataDto();
            enumTypeDataDto.DefaultOrdering = defaultOrdering;
            enumTypeDataDto.EnumName = enumName;
            return enumTypeDataDto;
        }
        /// <summary>
        /// There are no comments for Values in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<EnumValueDto> _Values = new System.Collections.ObjectModel.Collection<EnumValueDto>();
        /// <summary>
        /// There are no comments for DisplayName in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<StringResourceDto> _DisplayName = new System.Collections.ObjectModel.Collection<StringResourceDto>();
        /// <summary>
        /// There are no comments for Description in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<StringResourceDto> _Description = new System.Collections.ObjectModel.Collection<StringResourceDto>();
        /// <summary>
        /// There are no comments for Property DefaultOrdering in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("DefaultOrdering")]
        public virtual int DefaultOrdering {
            get {
                return this._DefaultOrdering;
            }
            set {
                this._DefaultOrdering = value;
            }
        }

        /// <summary>
        /// There are no comments for Property EnumName in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("EnumName")]
        public virtual string EnumName {
            get {
                return this._EnumName;
            }
            set {
                this._EnumName = value;
            }
        }

        /// <summary>
        /// There are no comments for Property Values in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Values")]
        public virtual System.Collections.ObjectModel.Collection<EnumValueDto> Values {
            get {
                return this._Values;
            }
            set {
                this._Values = value;
            }
        }

        /// <summary>
        /// There are no comments for Property Id in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Id")]
        public virtual System.Nullable<System.Guid> Id {
            get {
                return this._Id;
            }
            set {
                this._Id = value;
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
        /// There are no comments for Property Description in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Description")]
        public virtual System.Collections.ObjectModel.Collection<StringResourceDto> Description {
            get {
                return this._Description;
            }
            set {
                this._Description = value;
            }
        }

        /// <summary>
        /// There are no comments for Property ValueType in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("ValueType")]
        public virtual string ValueType {
            get {
                return this._ValueType;
            }
            set {
                this._ValueType = value;
            }
        }
    }
}
