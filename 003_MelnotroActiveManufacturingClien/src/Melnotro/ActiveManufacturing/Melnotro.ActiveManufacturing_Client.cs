namespace Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing {
    
    [Microsoft.OData.Client.KeyAttribute("Id")]
    internal partial class AmfAttachmentDto : Microsoft.OData.Client.BaseEntityType {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _Id;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Kind;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.DateTimeOffset _Date;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _FileName;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ContentType;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private byte[] _ContentData;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _StorageRef;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<System.Guid> _InvoiceId;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<System.Guid> _OrderId;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<System.Guid> _OrderItemId;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static AmfAttachmentDto CreateAmfAttachmentDto(System.Guid ID, string kind, System.DateTimeOffset date) {
            AmfAttachmentDto amfAttachmentDto = new AmfAttachmentDto();
            amfAttachmentDto.Id = ID;
            amfAttachmentDto.Kind = kind;
            amfAttachmentDto.Date = date;
            return amfAttachmentDto;
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Id is required.")]
        public virtual System.Guid Id {
            get {
                return this._Id;
            }
            set {
                this._Id = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Kind is required.")]
        public virtual string Kind {
            get {
                return this._Kind;
            }
            set {
                this._Kind = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Date is required.")]
        public virtual System.DateTimeOffset Date {
            get {
                return this._Date;
            }
            set {
                this._Date = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string FileName {
            get {
                return this._FileName;
            }
            set {
                this._FileName = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string ContentType {
            get {
                return this._ContentType;
            }
            set {
                this._ContentType = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual byte[] ContentData {
            get {
                return this._ContentData;
            }
            set {
                this._ContentData = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string StorageRef {
            get {
                return this._StorageRef;
            }
            set {
                this._StorageRef = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual System.Nullable<System.Guid> InvoiceId {
            get {
                return this._InvoiceId;
            }
            set {
                this._InvoiceId = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual System.Nullable<System.Guid> OrderId {
            get {
                return this._OrderId;
            }
            set {
                this._OrderId = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual System.Nullable<System.Guid> OrderItemId {
            get {
                return this._OrderItemId;
            }
            set {
                this._OrderItemId = value;
            }
        }
    }

    internal partial class AmfTaskStateDtoSingle : Microsoft.OData.Client.DataServiceQuerySingle<AmfTaskStateDto> {
        public AmfTaskStateDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path) : 
                base(context, path) {
        }
        
        public AmfTaskStateDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable) : 
                base(context, path, isComposable) {
        }
        
        public AmfTaskStateDtoSingle(Microsoft.OData.Client.DataServiceQuerySingle<AmfTaskStateDto> query) : 
                base(query) {
        }
    }

    [Microsoft.OData.Client.KeyAttribute("TaskId")]
    internal partial class AmfTaskStateDto : Microsoft.OData.Client.BaseEntityType {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _TaskId;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private AmfTaskProgressDto _Progress;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static AmfTaskStateDto CreateAmfTaskStateDto(System.Guid taskId, AmfTaskProgressDto progress) {
            AmfTaskStateDto amfTaskStateDto = new AmfTaskStateDto();
            amfTaskStateDto.TaskId = taskId;
            if ((progress == null)) {
                throw new System.ArgumentNullException("progress");
            }
            amfTaskStateDto.Progress = progress;
            return amfTaskStateDto;
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="TaskId is required.")]
        public virtual System.Guid TaskId {
            get {
                return this._TaskId;
            }
            set {
                this._TaskId = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Progress is required.")]
        public virtual AmfTaskProgressDto Progress {
            get {
                return this._Progress;
            }
            set {
                this._Progress = value;
            }
        }
        
        public virtual Microsoft.OData.Client.DataServiceActionQuery Cancel() {
            Microsoft.OData.Client.EntityDescriptor entityDescriptor = this.Context.EntityTracker.TryGetEntityDescriptor(this);
            if ((entityDescriptor == null)) {
                throw new System.Exception("cannot find entity");
            }
            return new Microsoft.OData.Client.DataServiceActionQuery(this.Context, entityDescriptor.EditLink.OriginalString.Trim('/') + "/Melnotro.ActiveManufacturing.Cancel");
        }
    }

    internal partial class AmfTaskProgressDto {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private double _Progress;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private double _Weight;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private AmfProgressStatus _Status;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.DateTimeOffset _StatusTime;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private ExceptionDto _Error;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Name;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<System.DateTimeOffset> _StartTime;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<AmfTaskProgressDto> _Stages = new System.Collections.ObjectModel.Collection<AmfTaskProgressDto>();
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static AmfTaskProgressDto CreateAmfTaskProgressDto(double progress, double weight, AmfProgressStatus status, System.DateTimeOffset statusTime) {
            AmfTaskProgressDto amfTaskProgressDto = new AmfTaskProgressDto();
            amfTaskProgressDto.Progress = progress;
            amfTaskProgressDto.Weight = weight;
            amfTaskProgressDto.Status = status;
            amfTaskProgressDto.StatusTime = statusTime;
            return amfTaskProgressDto;
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Progress is required.")]
        public virtual double Progress {
            get {
                return this._Progress;
            }
            set {
                this._Progress = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Weight is required.")]
        public virtual double Weight {
            get {
                return this._Weight;
            }
            set {
                this._Weight = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Status is required.")]
        public virtual AmfProgressStatus Status {
            get {
                return this._Status;
            }
            set {
                this._Status = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="StatusTime is required.")]
        public virtual System.DateTimeOffset StatusTime {
            get {
                return this._StatusTime;
            }
            set {
                this._StatusTime = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual ExceptionDto Error {
            get {
                return this._Error;
            }
            set {
                this._Error = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string Name {
            get {
                return this._Name;
            }
            set {
                this._Name = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual System.Nullable<System.DateTimeOffset> StartTime {
            get {
                return this._StartTime;
            }
            set {
                this._StartTime = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual System.Collections.ObjectModel.Collection<AmfTaskProgressDto> Stages {
            get {
                return this._Stages;
            }
            set {
                this._Stages = value;
            }
        }
    }
    
    internal partial class PayProviderInfoDto {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _Priority;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _NameTokenId;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _DisplayName;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _LogoUrl;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static PayProviderInfoDto CreatePayProviderInfoDto(int priority) {
            PayProviderInfoDto payProviderInfoDto = new PayProviderInfoDto();
            payProviderInfoDto.Priority = priority;
            return payProviderInfoDto;
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Priority is required.")]
        public virtual int Priority {
            get {
                return this._Priority;
            }
            set {
                this._Priority = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string NameTokenId {
            get {
                return this._NameTokenId;
            }
            set {
                this._NameTokenId = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string DisplayName {
            get {
                return this._DisplayName;
            }
            set {
                this._DisplayName = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string LogoUrl {
            get {
                return this._LogoUrl;
            }
            set {
                this._LogoUrl = value;
            }
        }
    }
    
    internal partial class PayAppRequestDto {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private PayUserIdentityKind _UserIdentityKind;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _RedirectToPaymentUrl;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Subject;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Money _Amount;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _UserIdentity;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Theme;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Layout;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ApplicationRef;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ProviderId;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ReturnUrl;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _PaymentDomain;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<bool> _Restart;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static PayAppRequestDto CreatePayAppRequestDto(PayUserIdentityKind userIdentityKind, bool redirectToPaymentUrl) {
            PayAppRequestDto payAppRequestDto = new PayAppRequestDto();
            payAppRequestDto.UserIdentityKind = userIdentityKind;
            payAppRequestDto.RedirectToPaymentUrl = redirectToPaymentUrl;
            return payAppRequestDto;
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="UserIdentityKind is required.")]
        public virtual PayUserIdentityKind UserIdentityKind {
            get {
                return this._UserIdentityKind;
            }
            set {
                this._UserIdentityKind = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="RedirectToPaymentUrl is required.")]
        public virtual bool RedirectToPaymentUrl {
            get {
                return this._RedirectToPaymentUrl;
            }
            set {
                this._RedirectToPaymentUrl = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string Subject {
            get {
                return this._Subject;
            }
            set {
                this._Subject = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual Money Amount {
            get {
                return this._Amount;
            }
            set {
                this._Amount = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string UserIdentity {
            get {
                return this._UserIdentity;
            }
            set {
                this._UserIdentity = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string Theme {
            get {
                return this._Theme;
            }
            set {
                this._Theme = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string Layout {
            get {
                return this._Layout;
            }
            set {
                this._Layout = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string ApplicationRef {
            get {
                return this._ApplicationRef;
            }
            set {
                this._ApplicationRef = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string ProviderId {
            get {
                return this._ProviderId;
            }
            set {
                this._ProviderId = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string ReturnUrl {
            get {
                return this._ReturnUrl;
            }
            set {
                this._ReturnUrl = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string PaymentDomain {
            get {
                return this._PaymentDomain;
            }
            set {
                this._PaymentDomain = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual System.Nullable<bool> Restart {
            get {
                return this._Restart;
            }
            set {
                this._Restart = value;
            }
        }
    }
    
    internal partial class PayAppResponseDto {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _RequestId;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _PaymentUrl;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<bool> _CanEmbed;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static PayAppResponseDto CreatePayAppResponseDto(System.Guid requestId) {
            PayAppResponseDto payAppResponseDto = new PayAppResponseDto();
            payAppResponseDto.RequestId = requestId;
            return payAppResponseDto;
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="RequestId is required.")]
        public virtual System.Guid RequestId {
            get {
                return this._RequestId;
            }
            set {
                this._RequestId = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string PaymentUrl {
            get {
                return this._PaymentUrl;
            }
            set {
                this._PaymentUrl = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual System.Nullable<bool> CanEmbed {
            get {
                return this._CanEmbed;
            }
            set {
                this._CanEmbed = value;
            }
        }
    }
    
    internal partial class AmfNamedValueDto {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Name;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Value;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static AmfNamedValueDto CreateAmfNamedValueDto(string name) {
            AmfNamedValueDto amfNamedValueDto = new AmfNamedValueDto();
            amfNamedValueDto.Name = name;
            return amfNamedValueDto;
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Name is required.")]
        public virtual string Name {
            get {
                return this._Name;
            }
            set {
                this._Name = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string Value {
            get {
                return this._Value;
            }
            set {
                this._Value = value;
            }
        }
    }

    internal partial class PropertyValueDto {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Name;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private ValueDto _Value;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static PropertyValueDto CreatePropertyValueDto(string name, ValueDto value) {
            PropertyValueDto propertyValueDto = new PropertyValueDto();
            propertyValueDto.Name = name;
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            propertyValueDto.Value = value;
            return propertyValueDto;
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Name is required.")]
        public virtual string Name {
            get {
                return this._Name;
            }
            set {
                this._Name = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Value is required.")]
        public virtual ValueDto Value {
            get {
                return this._Value;
            }
            set {
                this._Value = value;
            }
        }
    }
    
    internal partial class ValueDto {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _StrVal;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Type;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<ValueDto> _Collection = new System.Collections.ObjectModel.Collection<ValueDto>();
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<XLibSerializationMethod> _SerMethod;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<Dimension> _Dimension;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<double> _DimStdValue;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static ValueDto CreateValueDto(string type) {
            ValueDto valueDto = new ValueDto();
            valueDto.Type = type;
            return valueDto;
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string StrVal {
            get {
                return this._StrVal;
            }
            set {
                this._StrVal = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Type is required.")]
        public virtual string Type {
            get {
                return this._Type;
            }
            set {
                this._Type = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual System.Collections.ObjectModel.Collection<ValueDto> Collection {
            get {
                return this._Collection;
            }
            set {
                this._Collection = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual System.Nullable<XLibSerializationMethod> SerMethod {
            get {
                return this._SerMethod;
            }
            set {
                this._SerMethod = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual System.Nullable<Dimension> Dimension {
            get {
                return this._Dimension;
            }
            set {
                this._Dimension = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual System.Nullable<double> DimStdValue {
            get {
                return this._DimStdValue;
            }
            set {
                this._DimStdValue = value;
            }
        }
    }

    internal partial class Money {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private decimal _Amount;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Currency _Currency;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static Money CreateMoney(decimal amount, Currency currency) {
            Money money = new Money();
            money.Amount = amount;
            money.Currency = currency;
            return money;
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Amount is required.")]
        public virtual decimal Amount {
            get {
                return this._Amount;
            }
            set {
                this._Amount = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="Currency is required.")]
        public virtual Currency Currency {
            get {
                return this._Currency;
            }
            set {
                this._Currency = value;
            }
        }
    }
    
    internal partial class SObjectDto {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _SType;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Nullable<SerializationKind> _SKind;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _SValue;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static SObjectDto CreateSObjectDto(string sType) {
            SObjectDto sObjectDto = new SObjectDto();
            sObjectDto.SType = sType;
            return sObjectDto;
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(ErrorMessage="SType is required.")]
        public virtual string SType {
            get {
                return this._SType;
            }
            set {
                this._SType = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual System.Nullable<SerializationKind> SKind {
            get {
                return this._SKind;
            }
            set {
                this._SKind = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string SValue {
            get {
                return this._SValue;
            }
            set {
                this._SValue = value;
            }
        }
    }
    
    internal partial class ExceptionDto {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _StackTrace;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Message;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ExceptionType;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string StackTrace {
            get {
                return this._StackTrace;
            }
            set {
                this._StackTrace = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string Message {
            get {
                return this._Message;
            }
            set {
                this._Message = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string ExceptionType {
            get {
                return this._ExceptionType;
            }
            set {
                this._ExceptionType = value;
            }
        }
    }
}
