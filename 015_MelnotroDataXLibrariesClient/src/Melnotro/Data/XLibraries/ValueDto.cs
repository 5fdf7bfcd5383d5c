namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries
{
    #region Namespaces
    using System;
    using System.CodeDom.Compiler;
    using Microsoft.OData.Client;
    using Microsoft.OData.Edm;
    using Common = Microsoft.OData.Edm.Csdl.CsdlConstants;
    using System.Collections.ObjectModel;
    #endregion
    
    /// <remarks>
    /// There are no comments for Melnotro.Data.XLibraries.ValueDto in the schema.
    /// </remarks>
    [OriginalName("ValueDto")]
    internal class ValueDto
    {
        /// <remarks>
        /// There are no comments for StrVal in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _StrVal;
        
        /// <remarks>
        /// There are no comments for Type in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Type;
        
        /// <remarks>
        /// There are no comments for SerMethod in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Nullable<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.XLibSerializationMethod> _SerMethod;
        
        /// <remarks>
        /// There are no comments for Dimension in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Nullable<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.Dimensional.Dimension> _Dimension;
        
        /// <remarks>
        /// There are no comments for DimStdValue in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Nullable<double> _DimStdValue;
        
        /// <remarks>
        /// There are no comments for Collection in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.ValueDto> _Collection = new global::System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.ValueDto>();
        
        /// <remarks>
        /// There are no comments for Melnotro.Data.XLibraries.ValueDto in the schema.
        /// </remarks>
        /// <param name="type">
        /// Initial value of the <see cref="Type" /> property.
        /// </param>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static ValueDto CreateValueDto(string type)
        {
            ValueDto valueDto = new ValueDto();
            valueDto.Type = type;
            return valueDto;
        }
        
        /// <remarks>
        /// There are no comments for Property StrVal in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("StrVal")]
        public virtual string StrVal
        {
            get
            {
                return this._StrVal;
            }
            set
            {
                this._StrVal = value;
            }
        }
        
        /// <remarks>
        /// There are no comments for Property Type in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Type")]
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
        
        /// <remarks>
        /// There are no comments for Property Collection in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Collection")]
        public virtual global::System.Collections.ObjectModel.Collection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.ValueDto> Collection
        {
            get
            {
                return this._Collection;
            }
            set
            {
                this._Collection = value;
            }
        }
        
        /// <remarks>
        /// There are no comments for Property SerMethod in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("SerMethod")]
        public virtual Nullable<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.XLibSerializationMethod> SerMethod
        {
            get
            {
                return this._SerMethod;
            }
            set
            {
                this._SerMethod = value;
            }
        }
        
        /// <remarks>
        /// There are no comments for Property Dimension in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Dimension")]
        public virtual Nullable<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.Dimensional.Dimension> Dimension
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
        
        /// <remarks>
        /// There are no comments for Property DimStdValue in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("DimStdValue")]
        public virtual Nullable<double> DimStdValue
        {
            get
            {
                return this._DimStdValue;
            }
            set
            {
                this._DimStdValue = value;
            }
        }
    }
}
