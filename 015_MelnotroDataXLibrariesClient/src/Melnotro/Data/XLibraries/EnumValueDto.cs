namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries {
    /// <summary>
    /// There are no comments for EnumValueDto in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("EnumValueDto")]
    internal class EnumValueDto {
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _DefaultOrdering;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private ValueDto _Value;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Name;
        /// <summary>
        /// Create a new EnumValueDto object.
        /// </summary>
        /// <param name="defaultOrdering">Initial value of DefaultOrdering.</param>
        /// <param name="value">Initial value of Value.</param>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static EnumValueDto CreateEnumValueDto(int defaultOrdering, ValueDto value) {
            EnumValueDto enumValueDto = new EnumValueDto();
            enumValueDto.DefaultOrdering = defaultOrdering;
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            enumValueDto.Value = value;
            return enumValueDto;
        }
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
        /// There are no comments for Property Value in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Value")]
        public virtual ValueDto Value {
            get {
                return this._Value;
            }
            set {
                this._Value = value;
            }
        }

        /// <summary>
        /// There are no comments for Property Name in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Name")]
        public virtual string Name {
            get {
                return this._Name;
            }
            set {
                this._Name = value;
            }
        }
        
        /// <summary>
        /// There are no comments for Property DisplayName in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<StringResourceDto> _DisplayName = new System.Collections.ObjectModel.Collection<StringResourceDto>();
        
        /// <summary>
        /// There are no comments for Property Description in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<StringResourceDto> _Description = new System.Collections.ObjectModel.Collection<StringResourceDto>();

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
    }
}
