namespace Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing
{
    using System;
    using System.Collections.ObjectModel;
    using Microsoft.OData.Client;

    #region Entities

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.Contracts.AmfDeliveryAddress in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
    internal class AmfDeliveryAddressDto
    {
        #region Factory Method
        /// <summary>
        /// Create a new AmfDeliveryAddressDto object.
        /// </summary>
        /// <param name="country">Initial value of Country.</param>
        /// <param name="isBusiness">Initial value of IsBusiness.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static AmfDeliveryAddressDto CreateAmfDeliveryAddressDto(Country country, bool isBusiness)
        {
            return new AmfDeliveryAddressDto
            {
                Country = country,
                IsBusiness = isBusiness
            };
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Property Country in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#"), System.ComponentModel.DataAnnotations.Required(ErrorMessage="Country is required.")]
        public virtual Country Country
        {
            get
            {
                return this._Country;
            }
            set
            {
                this._Country = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Country _Country;
        /// <summary>
        /// There are no comments for Property IsBusiness in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#"), System.ComponentModel.DataAnnotations.Required(ErrorMessage="IsBusiness is required.")]
        public virtual bool IsBusiness
        {
            get
            {
                return this._IsBusiness;
            }
            set
            {
                this._IsBusiness = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _IsBusiness;
        /// <summary>
        /// There are no comments for Property GisUid in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string GisUid
        {
            get
            {
                return this._GisUid;
            }
            set
            {
                this._GisUid = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _GisUid;
        /// <summary>
        /// There are no comments for Property ZIPCode in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string ZIPCode
        {
            get
            {
                return this._ZIPCode;
            }
            set
            {
                this._ZIPCode = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ZIPCode;
        /// <summary>
        /// There are no comments for Property Region in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string Region
        {
            get
            {
                return this._Region;
            }
            set
            {
                this._Region = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Region;
        /// <summary>
        /// There are no comments for Property City in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string City
        {
            get
            {
                return this._City;
            }
            set
            {
                this._City = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _City;
        /// <summary>
        /// There are no comments for Property Address in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string Address
        {
            get
            {
                return this._Address;
            }
            set
            {
                this._Address = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Address;
        /// <summary>
        /// There are no comments for Property ContactName in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string ContactName
        {
            get
            {
                return this._ContactName;
            }
            set
            {
                this._ContactName = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ContactName;
        /// <summary>
        /// There are no comments for Property ContactPhone in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string ContactPhone
        {
            get
            {
                return this._ContactPhone;
            }
            set
            {
                this._ContactPhone = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ContactPhone;
        /// <summary>
        /// There are no comments for Property ContactEmail in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string ContactEmail
        {
            get
            {
                return this._ContactEmail;
            }
            set
            {
                this._ContactEmail = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ContactEmail;
        #endregion
    }

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.Contracts.AmfCompanyDetails in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
    internal class AmfCompanyDetailsDto
    {
        #region Factory Method
        /// <summary>
        /// Create a new AmfCompanyDetailsDto object.
        /// </summary>
        /// <param name="kind">Initial value of Kind.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static AmfCompanyDetailsDto CreateAmfCompanyDetailsDto(string kind)
        {
            return new AmfCompanyDetailsDto
            {
                Kind = kind
            };
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Property Kind in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#"), System.ComponentModel.DataAnnotations.Required(ErrorMessage="Kind is required.")]
        public virtual string Kind
        {
            get
            {
                return this._Kind;
            }
            set
            {
                this._Kind = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Kind;
        /// <summary>
        /// There are no comments for Property Country in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual Nullable<Country> Country
        {
            get
            {
                return this._Country;
            }
            set
            {
                this._Country = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Nullable<Country> _Country;
        /// <summary>
        /// There are no comments for Property Currency in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual Nullable<Currency> Currency
        {
            get
            {
                return this._Currency;
            }
            set
            {
                this._Currency = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Nullable<Currency> _Currency;
        /// <summary>
        /// There are no comments for Property CompanyName in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string CompanyName
        {
            get
            {
                return this._CompanyName;
            }
            set
            {
                this._CompanyName = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _CompanyName;
        /// <summary>
        /// There are no comments for Property CompanyTaxId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string CompanyTaxId
        {
            get
            {
                return this._CompanyTaxId;
            }
            set
            {
                this._CompanyTaxId = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _CompanyTaxId;
        /// <summary>
        /// There are no comments for Property CompanyPhone in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string CompanyPhone
        {
            get
            {
                return this._CompanyPhone;
            }
            set
            {
                this._CompanyPhone = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _CompanyPhone;
        /// <summary>
        /// There are no comments for Property CompanyAddress in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string CompanyAddress
        {
            get
            {
                return this._CompanyAddress;
            }
            set
            {
                this._CompanyAddress = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _CompanyAddress;
        /// <summary>
        /// There are no comments for Property BankName in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string BankName
        {
            get
            {
                return this._BankName;
            }
            set
            {
                this._BankName = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _BankName;
        /// <summary>
        /// There are no comments for Property BankAccount in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string BankAccount
        {
            get
            {
                return this._BankAccount;
            }
            set
            {
                this._BankAccount = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _BankAccount;
        /// <summary>
        /// There are no comments for Property BillingName in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string BillingName
        {
            get
            {
                return this._BillingName;
            }
            set
            {
                this._BillingName = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _BillingName;
        /// <summary>
        /// There are no comments for Property BillingPhone in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string BillingPhone
        {
            get
            {
                return this._BillingPhone;
            }
            set
            {
                this._BillingPhone = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _BillingPhone;
        /// <summary>
        /// There are no comments for Property BillingAddress in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string BillingAddress
        {
            get
            {
                return this._BillingAddress;
            }
            set
            {
                this._BillingAddress = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _BillingAddress;
        #endregion
    }

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.Contracts.AmfOrderItem in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
    internal class AmfOrderItemDto
    {
        #region Factory Method
        /// <summary>
        /// Create a new AmfOrderItemDto object.
        /// </summary>
        /// <param name="ID">Initial value of Id.</param>
        /// <param name="csid">Initial value of Csid.</param>
        /// <param name="position">Initial value of Position.</param>
        /// <param name="quantity">Initial value of Quantity.</param>
        /// <param name="date">Initial value of Date.</param>
        /// <param name="orderId">Initial value of OrderId.</param>
        /// <param name="state">Initial value of State.</param>
        /// <param name="stateProgress">Initial value of StateProgress.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static AmfOrderItemDto CreateAmfOrderItemDto(System.Guid ID, int csid, int position, int quantity, System.DateTimeOffset date, System.Guid orderId, string state, int stateProgress)
        {
            AmfOrderItemDto amfOrderItemDto = new AmfOrderItemDto();
            amfOrderItemDto.Id = ID;
            amfOrderItemDto.Csid = csid;
            amfOrderItemDto.Position = position;
            amfOrderItemDto.Quantity = quantity;
            amfOrderItemDto.Date = date;
            amfOrderItemDto.OrderId = orderId;
            amfOrderItemDto.State = state;
            amfOrderItemDto.StateProgress = stateProgress;
            return amfOrderItemDto;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Property Id in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#"), System.ComponentModel.DataAnnotations.Required(ErrorMessage="Id is required.")]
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
        /// There are no comments for Property Csid in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#"), System.ComponentModel.DataAnnotations.Required(ErrorMessage="Csid is required.")]
        public virtual int Csid
        {
            get
            {
                return this._Csid;
            }
            set
            {
                this._Csid = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _Csid;
        /// <summary>
        /// There are no comments for Property Position in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#"), System.ComponentModel.DataAnnotations.Required(ErrorMessage="Position is required.")]
        public virtual int Position
        {
            get
            {
                return this._Position;
            }
            set
            {
                this._Position = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _Position;
        /// <summary>
        /// There are no comments for Property Quantity in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#"), System.ComponentModel.DataAnnotations.Required(ErrorMessage="Quantity is required.")]
        public virtual int Quantity
        {
            get
            {
                return this._Quantity;
            }
            set
            {
                this._Quantity = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _Quantity;
        /// <summary>
        /// There are no comments for Property Date in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#"), System.ComponentModel.DataAnnotations.Required(ErrorMessage="Date is required.")]
        public virtual System.DateTimeOffset Date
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
        private System.DateTimeOffset _Date;
        /// <summary>
        /// There are no comments for Property OrderId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#"), System.ComponentModel.DataAnnotations.Required(ErrorMessage="OrderId is required.")]
        public virtual System.Guid OrderId
        {
            get
            {
                return this._OrderId;
            }
            set
            {
                this._OrderId = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _OrderId;
        /// <summary>
        /// There are no comments for Property State in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#"), System.ComponentModel.DataAnnotations.Required(ErrorMessage="State is required.")]
        public virtual string State
        {
            get
            {
                return this._State;
            }
            set
            {
                this._State = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _State;
        /// <summary>
        /// There are no comments for Property StateProgress in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#"), System.ComponentModel.DataAnnotations.Required(ErrorMessage="StateProgress is required.")]
        public virtual int StateProgress
        {
            get
            {
                return this._StateProgress;
            }
            set
            {
                this._StateProgress = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _StateProgress;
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
        /// There are no comments for Property Description in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string Description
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
        private string _Description;
        /// <summary>
        /// There are no comments for Property Amount in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual Nullable<decimal> Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                this._Amount = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Nullable<decimal> _Amount;
        /// <summary>
        /// There are no comments for Property Tax in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual Nullable<decimal> Tax
        {
            get
            {
                return this._Tax;
            }
            set
            {
                this._Tax = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Nullable<decimal> _Tax;
        /// <summary>
        /// There are no comments for Property DeliveryFee in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual Nullable<decimal> DeliveryFee
        {
            get
            {
                return this._DeliveryFee;
            }
            set
            {
                this._DeliveryFee = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Nullable<decimal> _DeliveryFee;
        /// <summary>
        /// There are no comments for Property Discount in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual Nullable<decimal> Discount
        {
            get
            {
                return this._Discount;
            }
            set
            {
                this._Discount = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Nullable<decimal> _Discount;
        /// <summary>
        /// There are no comments for Property WorkspaceId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual Nullable<System.Guid> WorkspaceId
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
        private Nullable<System.Guid> _WorkspaceId;
        /// <summary>
        /// There are no comments for Property ProjectId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual Nullable<System.Guid> ProjectId
        {
            get
            {
                return this._ProjectId;
            }
            set
            {
                this._ProjectId = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Nullable<System.Guid> _ProjectId;
        /// <summary>
        /// There are no comments for Property EstimatedManufactureTime in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual Nullable<System.TimeSpan> EstimatedManufactureTime
        {
            get
            {
                return this._EstimatedManufactureTime;
            }
            set
            {
                this._EstimatedManufactureTime = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Nullable<System.TimeSpan> _EstimatedManufactureTime;
        /// <summary>
        /// There are no comments for Property Summary in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string Summary
        {
            get
            {
                return this._Summary;
            }
            set
            {
                this._Summary = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Summary;
        /// <summary>
        /// There are no comments for Property ManufacturerData in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string ManufacturerData
        {
            get
            {
                return this._ManufacturerData;
            }
            set
            {
                this._ManufacturerData = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ManufacturerData;
        /// <summary>
        /// There are no comments for Property PkgAttachmentId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual Nullable<System.Guid> PkgAttachmentId
        {
            get
            {
                return this._PkgAttachmentId;
            }
            set
            {
                this._PkgAttachmentId = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private Nullable<System.Guid> _PkgAttachmentId;
        /// <summary>
        /// There are no comments for Property ManufacturerItemId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string ManufacturerItemId
        {
            get
            {
                return this._ManufacturerItemId;
            }
            set
            {
                this._ManufacturerItemId = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _ManufacturerItemId;
        #endregion
        #region Navigation Properties
        /// <summary>
        /// There are no comments for AllowedOperations in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#"), System.ComponentModel.DataAnnotations.Required(ErrorMessage="AllowedOperations is required.")]
        public virtual System.Collections.ObjectModel.Collection<AmfOrderOperationDto> AllowedOperations
        {
            get
            {
                return this._AllowedOperations;
            }
            set
            {
                this._AllowedOperations = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Collections.ObjectModel.Collection<AmfOrderOperationDto> _AllowedOperations = new System.Collections.ObjectModel.Collection<AmfOrderOperationDto>();
        #endregion
    }

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.Contracts.AmfOrderOperation in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
    internal class AmfOrderOperationDto
    {
        #region Factory Method
        /// <summary>
        /// Create a new AmfOrderOperationDto object.
        /// </summary>
        /// <param name="ordering">Initial value of Ordering.</param>
        /// <param name="isSuggested">Initial value of IsSuggested.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static AmfOrderOperationDto CreateAmfOrderOperationDto(int ordering, bool isSuggested)
        {
            return new AmfOrderOperationDto
            {
                Ordering = ordering,
                IsSuggested = isSuggested
            };
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Property Ordering in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#"), System.ComponentModel.DataAnnotations.Required(ErrorMessage="Ordering is required.")]
        public virtual int Ordering
        {
            get
            {
                return this._Ordering;
            }
            set
            {
                this._Ordering = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _Ordering;
        /// <summary>
        /// There are no comments for Property IsSuggested in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#"), System.ComponentModel.DataAnnotations.Required(ErrorMessage="IsSuggested is required.")]
        public virtual bool IsSuggested
        {
            get
            {
                return this._IsSuggested;
            }
            set
            {
                this._IsSuggested = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private bool _IsSuggested;
        /// <summary>
        /// There are no comments for Property Operation in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual string Operation
        {
            get
            {
                return this._Operation;
            }
            set
            {
                this._Operation = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _Operation;
        #endregion
    }

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.Contracts.Order.AmfEntity in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
    internal class EntityDto
    {
        #region Factory Method
        /// <summary>
        /// Create a new EntityDto object.
        /// </summary>
        /// <param name="ID">Initial value of Id.</param>
        /// <param name="typeId">Initial value of TypeId.</param>
        /// <param name="revisionId">Initial value of RevisionId.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static EntityDto CreateEntityDto(System.Guid ID, System.Guid typeId, int revisionId)
        {
            return new EntityDto
            {
                Id = ID,
                TypeId = typeId,
                RevisionId = revisionId
            };
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Property Id in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#"), System.ComponentModel.DataAnnotations.Required(ErrorMessage="Id is required.")]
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
        /// There are no comments for Property TypeId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#"), System.ComponentModel.DataAnnotations.Required(ErrorMessage="TypeId is required.")]
        public virtual System.Guid TypeId
        {
            get
            {
                return this._TypeId;
            }
            set
            {
                this._TypeId = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.Guid _TypeId;
        /// <summary>
        /// There are no comments for Property RevisionId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#"), System.ComponentModel.DataAnnotations.Required(ErrorMessage="RevisionId is required.")]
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
        private int _RevisionId;
        /// <summary>
        /// There are no comments for Property CategoryId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public virtual Nullable<System.Guid> CategoryId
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
        private Nullable<System.Guid> _CategoryId;
        #endregion
        #region Navigation Properties
        /// <summary>
        /// There are no comments for Properties in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#"), System.ComponentModel.DataAnnotations.Required(ErrorMessage="Properties is required.")]
        public virtual System.Collections.ObjectModel.Collection<PropertyValueDto> Properties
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
        private System.Collections.ObjectModel.Collection<PropertyValueDto> _Properties = new System.Collections.ObjectModel.Collection<PropertyValueDto>();
        #endregion
    }

    /// <summary>
    /// There are no comments for 1/Melnotro.ActiveManufacturing.Contracts.AmfOrderData in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
    internal class Revision_1OfAmfOrderDataDto
    {
        #region Factory Method
        /// <summary>
        /// Create a new Revision_1OfAmfOrderDataDto object.
        /// </summary>
        /// <param name="item">Initial value of Item.</param>
        /// <param name="changeSetId">Initial value of ChangeSetId.</param>
        /// <param name="date">Initial value of Date.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static Revision_1OfAmfOrderDataDto CreateRevision_1OfAmfOrderDataDto(AmfOrderDataDto item, int changeSetId, System.DateTimeOffset date)
        {
            if (item == null)
            {
                throw new System.ArgumentNullException("item");
            }
            Revision_1OfAmfOrderDataDto revision_1OfAmfOrderDataDto = new Revision_1OfAmfOrderDataDto();
            revision_1OfAmfOrderDataDto.Item = item;
            revision_1OfAmfOrderDataDto.ChangeSetId = changeSetId;
            revision_1OfAmfOrderDataDto.Date = date;
            return revision_1OfAmfOrderDataDto;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Property Item in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#"), System.ComponentModel.DataAnnotations.Required(ErrorMessage="Item is required.")]
        public virtual AmfOrderDataDto Item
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
        private AmfOrderDataDto _Item;
        /// <summary>
        /// There are no comments for Property ChangeSetId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#"), System.ComponentModel.DataAnnotations.Required(ErrorMessage="ChangeSetId is required.")]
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
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#"), System.ComponentModel.DataAnnotations.Required(ErrorMessage="Date is required.")]
        public virtual System.DateTimeOffset Date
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
        private System.DateTimeOffset _Date;
        /// <summary>
        /// There are no comments for Property UserId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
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
    #endregion
}
