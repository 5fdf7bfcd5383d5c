using System.Linq;

namespace Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing
{
    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.AmfManufacturerDto in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    internal class AmfManufacturerDto : Microsoft.OData.Client.BaseEntityType
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new AmfManufacturerDto object.
        /// </summary>
        /// <param name="ID">Initial value of Id.</param>
        /// <param name="libraryId">Initial value of LibraryId.</param>
        /// <param name="apiCredentials">Initial value of ApiCredentials.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static AmfManufacturerDto CreateAmfManufacturerDto(System.Guid ID, System.Guid libraryId, ApiCredentialsDto apiCredentials)
        {
            AmfManufacturerDto amfManufacturerDto = new AmfManufacturerDto();
            amfManufacturerDto.Id = ID;
            amfManufacturerDto.LibraryId = libraryId;
            if (apiCredentials == null)
            {
                throw new System.ArgumentNullException("apiCredentials");
            }
            amfManufacturerDto.ApiCredentials = apiCredentials;
            return amfManufacturerDto;
        }
        #endregion
        #region Properties
    
        /// <summary>
        /// There are no comments for Property Id in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Id is required.")]
        public virtual System.Guid Id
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
        private System.Guid _Id;
    
        /// <summary>
        /// There are no comments for Property LibraryId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="LibraryId is required.")]
        public virtual System.Guid LibraryId
        {
            get
            {
                return this._LibraryId;
            }
            set
            {
                this._LibraryId = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _LibraryId;
    
        /// <summary>
        /// There are no comments for Property ApiCredentials in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="ApiCredentials is required.")]
        public virtual ApiCredentialsDto ApiCredentials
        {
            get
            {
                return this._ApiCredentials;
            }
            set
            {
                this._ApiCredentials = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private ApiCredentialsDto _ApiCredentials;
    
        /// <summary>
        /// There are no comments for Property Employees in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Employees is required.")]
        public virtual System.Collections.ObjectModel.Collection<AmfManufacturerEmployeeDto> Employees
        {
            get
            {
                return this._Employees;
            }
            set
            {
                this._Employees = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<AmfManufacturerEmployeeDto> _Employees = new System.Collections.ObjectModel.Collection<AmfManufacturerEmployeeDto>();
    
        /// <summary>
        /// There are no comments for Property IpList in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual System.Collections.ObjectModel.Collection<string> IpList
        {
            get
            {
                return this._IpList;
            }
            set
            {
                this._IpList = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<string> _IpList = new System.Collections.ObjectModel.Collection<string>();
    
        /// <summary>
        /// There are no comments for Property Name in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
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
        /// There are no comments for Property AdapterTypeName in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string AdapterTypeName
        {
            get
            {
                return this._AdapterTypeName;
            }
            set
            {
                this._AdapterTypeName = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _AdapterTypeName;
    
        /// <summary>
        /// There are no comments for Property DefaultNotificationEmail in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string DefaultNotificationEmail
        {
            get
            {
                return this._DefaultNotificationEmail;
            }
            set
            {
                this._DefaultNotificationEmail = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _DefaultNotificationEmail;
    
        /// <summary>
        /// There are no comments for Property DefaultUrl in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string DefaultUrl
        {
            get
            {
                return this._DefaultUrl;
            }
            set
            {
                this._DefaultUrl = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _DefaultUrl;
    
        /// <summary>
        /// There are no comments for Property ApiUrl in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string ApiUrl
        {
            get
            {
                return this._ApiUrl;
            }
            set
            {
                this._ApiUrl = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ApiUrl;
        #endregion
        #region Functions
        /// <summary>
        /// There are no comments for GetLogo in the schema.
        /// </summary>
        public virtual Microsoft.OData.Client.DataServiceQuerySingle<AmfLogoDto> GetLogo()
        {
            System.Uri actionUri;
            this.Context.TryGetUri(this, out actionUri);
            return this.Context.CreateFunctionQuerySingle<AmfLogoDto>(string.Join("/", actionUri.Segments.Skip(this.Context.BaseUri.Segments.Length).Select(s => s.Trim('/'))), "Melnotro.ActiveManufacturing.GetLogo", false);
        }
        /// <summary>
        /// There are no comments for GetEmployeeAvatar in the schema.
        /// </summary>
        public virtual Microsoft.OData.Client.DataServiceQuerySingle<AmfMediaContentDto> GetEmployeeAvatar(System.Guid employeeId)
        {
            System.Uri actionUri;
            this.Context.TryGetUri(this, out actionUri);
            return this.Context.CreateFunctionQuerySingle<AmfMediaContentDto>(string.Join("/", actionUri.Segments.Skip(this.Context.BaseUri.Segments.Length).Select(s => s.Trim('/'))), "Melnotro.ActiveManufacturing.GetEmployeeAvatar", false, new Microsoft.OData.Client.UriOperationParameter("employeeId", employeeId));
        }
        /// <summary>
        /// There are no comments for GetEmployeeQrCode in the schema.
        /// </summary>
        public virtual Microsoft.OData.Client.DataServiceQuerySingle<AmfMediaContentDto> GetEmployeeQrCode(System.Guid employeeId)
        {
            System.Uri actionUri;
            this.Context.TryGetUri(this, out actionUri);
            return this.Context.CreateFunctionQuerySingle<AmfMediaContentDto>(string.Join("/", actionUri.Segments.Skip(this.Context.BaseUri.Segments.Length).Select(s => s.Trim('/'))), "Melnotro.ActiveManufacturing.GetEmployeeQrCode", false, new Microsoft.OData.Client.UriOperationParameter("employeeId", employeeId));
        }
        #endregion
        #region Actions
        /// <summary>
        /// There are no comments for SetLogo in the schema.
        /// </summary>
        public virtual Microsoft.OData.Client.DataServiceActionQuery SetLogo(AmfLogoDto logo)
        {
            Microsoft.OData.Client.EntityDescriptor descriptor = this.Context.EntityTracker.TryGetEntityDescriptor(this);
            if (descriptor == null) { throw new System.Exception("cannot find entity");}
            return new Microsoft.OData.Client.DataServiceActionQuery(this.Context, descriptor.EditLink.OriginalString.Trim('/') + "/" + "Melnotro.ActiveManufacturing.SetLogo", new Microsoft.OData.Client.BodyOperationParameter("logo", logo));
        }
        /// <summary>
        /// There are no comments for SetEmployeeAvatar in the schema.
        /// </summary>
        public virtual Microsoft.OData.Client.DataServiceActionQuery SetEmployeeAvatar(System.Guid employeeId, AmfMediaContentDto media)
        {
            Microsoft.OData.Client.EntityDescriptor descriptor = this.Context.EntityTracker.TryGetEntityDescriptor(this);
            if (descriptor == null) { throw new System.Exception("cannot find entity");}
            return new Microsoft.OData.Client.DataServiceActionQuery(this.Context, descriptor.EditLink.OriginalString.Trim('/') + "/" + "Melnotro.ActiveManufacturing.SetEmployeeAvatar", new Microsoft.OData.Client.BodyOperationParameter("employeeId", employeeId), new Microsoft.OData.Client.BodyOperationParameter("media", media));
        }
        /// <summary>
        /// There are no comments for SetEmployeeQrCode in the schema.
        /// </summary>
        public virtual Microsoft.OData.Client.DataServiceActionQuery SetEmployeeQrCode(System.Guid employeeId, AmfMediaContentDto media)
        {
            Microsoft.OData.Client.EntityDescriptor descriptor = this.Context.EntityTracker.TryGetEntityDescriptor(this);
            if (descriptor == null) { throw new System.Exception("cannot find entity");}
            return new Microsoft.OData.Client.DataServiceActionQuery(this.Context, descriptor.EditLink.OriginalString.Trim('/') + "/" + "Melnotro.ActiveManufacturing.SetEmployeeQrCode", new Microsoft.OData.Client.BodyOperationParameter("employeeId", employeeId), new Microsoft.OData.Client.BodyOperationParameter("media", media));
        }
        #endregion
    }
}
