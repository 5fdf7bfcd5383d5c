// Proxy types of the AMF service's schema (OData client generated-code form) that the generated files name but do not hold;
// written from the wire shapes of the matching contract DTOs (part 005).
using System;

namespace Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing
{
    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.AmfOrderDto in the schema.
    /// </summary>
    [Microsoft.OData.Client.Key("Id")]
    internal partial class AmfOrderDto : Microsoft.OData.Client.BaseEntityType
    {
        /// <summary>
        /// Key("Id") on the class makes this Guid the entity key. The client builds single-order
        /// URLs such as Orders(...) from it, with the Guid inside the parentheses, and uses it to
        /// identify an order tracked by the Container.
        /// </summary>
        public virtual System.Guid Id { get; set; }
        public virtual int Csid { get; set; }
        public virtual string Title { get; set; }
        public virtual System.DateTimeOffset CreationDate { get; set; }
        public virtual string CreatedBy { get; set; }
        /// <summary>
        /// State is free text, and StateProgress is a separate int; nothing in this type links the
        /// two. Code that branches on the state has to compare strings.
        /// </summary>
        public virtual string State { get; set; }
        public virtual int StateProgress { get; set; }
        public virtual System.DateTimeOffset StateDate { get; set; }
        public virtual string StateBy { get; set; }
        /// <summary>
        /// Items is typed as the base AmfOrderItemDto, so the collection can hold derived items
        /// such as AmfOrderItemPcbFabDto. OData marks each element's concrete type in the payload
        /// and the client materializes that type. Consumers test the runtime type to reach the
        /// extra fields.
        /// </summary>
        public virtual System.Collections.ObjectModel.Collection<AmfOrderItemDto> Items { get; set; }
        public virtual decimal Amount { get; set; }
        /// <summary>
        /// Tax, DeliveryFee and Discount are nullable, while Amount and Total are not. Null means
        /// no value was given, which is not the same as 0. Sums must handle null explicitly, for
        /// example with GetValueOrDefault().
        /// </summary>
        public virtual Nullable<decimal> Tax { get; set; }
        public virtual Nullable<decimal> DeliveryFee { get; set; }
        public virtual Nullable<decimal> Discount { get; set; }
        public virtual decimal Total { get; set; }
        /// <summary>
        /// Currency applies to all the money fields of this order. It reads None (0) when no value
        /// was set.
        /// </summary>
        public virtual Currency Currency { get; set; }
        public virtual bool IsQuoteValid { get; set; }
        public virtual string InvalidQuoteReason { get; set; }
        /// <summary>
        /// A nullable TimeSpan maps to the OData Edm.Duration type. Null means no estimate; a
        /// non-null value is a length of time, not a point in time.
        /// </summary>
        public virtual Nullable<System.TimeSpan> EstimatedManufactureTime { get; set; }
        public virtual Nullable<System.TimeSpan> EstimatedDeliveryTime { get; set; }
        public virtual string Summary { get; set; }
        public virtual AmfDeliveryAddressDto DeliveryAddress { get; set; }
        /// <summary>
        /// AllowedCompanyDetailsKinds holds plain strings, the same form as
        /// AmfSavedCompanyDetailsDto.Kind. Matching saved details against an order therefore
        /// compares text.
        /// </summary>
        public virtual System.Collections.ObjectModel.Collection<string> AllowedCompanyDetailsKinds { get; set; }
        public virtual AmfCompanyDetailsDto CompanyDetails { get; set; }
        /// <summary>
        /// ManufacturerId is a non-nullable Guid, the same type as the key of
        /// AmfManufacturerInfoDto, so it can never be null and always holds some value.
        /// </summary>
        public virtual System.Guid ManufacturerId { get; set; }
        public virtual string ManufacturerOrderId { get; set; }
        public virtual Nullable<System.Guid> DeliveryOptionId { get; set; }
        public virtual System.Collections.ObjectModel.Collection<AmfOrderOperationDto> AllowedOperations { get; set; }
        public virtual bool IsFinalQuote { get; set; }
        public virtual bool IsArchived { get; set; }
        public virtual string ManufacturerData { get; set; }
        public virtual Nullable<System.Guid> PictureId { get; set; }
        /// <summary>
        /// QuoteRequestOptions and Options hold EntityDto elements, the same element type carried
        /// by the quote, default-options and validate-options requests. Option lists can be moved
        /// between these types without conversion.
        /// </summary>
        public virtual System.Collections.ObjectModel.Collection<EntityDto> QuoteRequestOptions { get; set; }
        public virtual System.Collections.ObjectModel.Collection<EntityDto> Options { get; set; }
    }

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.AmfOrderDataDto in the schema.
    /// </summary>
    internal partial class AmfOrderDataDto
    {
        /// <summary>
        /// Repeats every property of AmfOrderDto with the same names and types. It has no Key
        /// attribute and does not derive from BaseEntityType, so the Container cannot track it or
        /// address it by Id. A change to either class has to be mirrored in the other to keep the
        /// two shapes in step.
        /// </summary>
        public virtual System.Guid Id { get; set; }
        public virtual int Csid { get; set; }
        public virtual string Title { get; set; }
        public virtual System.DateTimeOffset CreationDate { get; set; }
        public virtual string CreatedBy { get; set; }
        public virtual string State { get; set; }
        public virtual int StateProgress { get; set; }
        public virtual System.DateTimeOffset StateDate { get; set; }
        public virtual string StateBy { get; set; }
        public virtual System.Collections.ObjectModel.Collection<AmfOrderItemDto> Items { get; set; }
        public virtual decimal Amount { get; set; }
        public virtual Nullable<decimal> Tax { get; set; }
        public virtual Nullable<decimal> DeliveryFee { get; set; }
        public virtual Nullable<decimal> Discount { get; set; }
        public virtual decimal Total { get; set; }
        public virtual Currency Currency { get; set; }
        public virtual bool IsQuoteValid { get; set; }
        public virtual string InvalidQuoteReason { get; set; }
        public virtual Nullable<System.TimeSpan> EstimatedManufactureTime { get; set; }
        public virtual Nullable<System.TimeSpan> EstimatedDeliveryTime { get; set; }
        public virtual string Summary { get; set; }
        public virtual AmfDeliveryAddressDto DeliveryAddress { get; set; }
        public virtual System.Collections.ObjectModel.Collection<string> AllowedCompanyDetailsKinds { get; set; }
        public virtual AmfCompanyDetailsDto CompanyDetails { get; set; }
        public virtual System.Guid ManufacturerId { get; set; }
        public virtual string ManufacturerOrderId { get; set; }
        public virtual Nullable<System.Guid> DeliveryOptionId { get; set; }
        public virtual System.Collections.ObjectModel.Collection<AmfOrderOperationDto> AllowedOperations { get; set; }
        public virtual bool IsFinalQuote { get; set; }
        public virtual bool IsArchived { get; set; }
        public virtual string ManufacturerData { get; set; }
        public virtual Nullable<System.Guid> PictureId { get; set; }
        public virtual System.Collections.ObjectModel.Collection<EntityDto> QuoteRequestOptions { get; set; }
        public virtual System.Collections.ObjectModel.Collection<EntityDto> Options { get; set; }
    }

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.AmfProgressDetailsDto in the schema.
    /// </summary>
    internal partial class AmfProgressDetailsDto
    {
        /// <summary>
        /// Has an int Id but no Key attribute and no BaseEntityType base, so it is a plain value
        /// shape, not an addressable entity.
        /// </summary>
        public virtual int Id { get; set; }
        public virtual string State { get; set; }
        public virtual int Number { get; set; }
        public virtual string Name { get; set; }
        public virtual string DisplayName { get; set; }
        /// <summary>
        /// Date is nullable, unlike the order's StateDate, so a progress entry may carry no date at
        /// all.
        /// </summary>
        public virtual Nullable<System.DateTimeOffset> Date { get; set; }
    }

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.AmfManufacturerInfoDto in the schema.
    /// </summary>
    [Microsoft.OData.Client.Key("Id")]
    internal partial class AmfManufacturerInfoDto : Microsoft.OData.Client.BaseEntityType
    {
        /// <summary>
        /// The Guid key that Key("Id") names. AmfOrderDto.ManufacturerId has the same type as this
        /// key.
        /// </summary>
        public virtual System.Guid Id { get; set; }
        public virtual string Name { get; set; }
        public virtual string DefaultUrl { get; set; }
        public virtual string LogoUrl { get; set; }
        public virtual System.Guid LibraryId { get; set; }
    }

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.AmfInvoiceDto in the schema.
    /// </summary>
    [Microsoft.OData.Client.Key("Id")]
    internal partial class AmfInvoiceDto : Microsoft.OData.Client.BaseEntityType
    {
        /// <summary>
        /// The invoice's Guid key, named by Key("Id"). OrderId below is a Guid of the same type as
        /// AmfOrderDto.Id.
        /// </summary>
        public virtual System.Guid Id { get; set; }
        public virtual int Csid { get; set; }
        public virtual string Number { get; set; }
        public virtual System.Guid OrderId { get; set; }
        public virtual System.DateTimeOffset CreationDate { get; set; }
        public virtual string CreatedBy { get; set; }
        public virtual string Title { get; set; }
        public virtual System.Collections.ObjectModel.Collection<AmfInvoiceItemDto> Items { get; set; }
        /// <summary>
        /// Like the order, the invoice keeps Total non-nullable and Tax, Discount and DeliveryFee
        /// nullable, but it has no Amount field of its own.
        /// </summary>
        public virtual decimal Total { get; set; }
        public virtual Nullable<decimal> Tax { get; set; }
        public virtual Nullable<decimal> Discount { get; set; }
        public virtual Nullable<decimal> DeliveryFee { get; set; }
        public virtual Currency Currency { get; set; }
        public virtual AmfInvoiceStatus Status { get; set; }
        public virtual System.DateTimeOffset StatusDate { get; set; }
    }

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.AmfInvoiceItemDto in the schema.
    /// </summary>
    internal partial class AmfInvoiceItemDto
    {
        public virtual System.Guid Id { get; set; }
        public virtual int Csid { get; set; }
        public virtual System.Guid InvoiceId { get; set; }
        /// <summary>
        /// OrderItemId is nullable, so an invoice line does not have to refer to an order item.
        /// InvoiceId, by contrast, is always a value.
        /// </summary>
        public virtual Nullable<System.Guid> OrderItemId { get; set; }
        /// <summary>
        /// Position is stored on each line. Nothing here sorts Items by it, so readers that need
        /// line order must sort on Position themselves.
        /// </summary>
        public virtual int Position { get; set; }
        public virtual string Name { get; set; }
        public virtual string Description { get; set; }
        /// <summary>
        /// UnitCost, Quantity and Amount are stored independently, and the type does not derive one
        /// from the others. UnitCost 2.50 with Quantity 4 does not by itself make Amount 10.00.
        /// </summary>
        public virtual decimal UnitCost { get; set; }
        public virtual int Quantity { get; set; }
        public virtual decimal Amount { get; set; }
        public virtual Nullable<decimal> Tax { get; set; }
        public virtual Nullable<decimal> Discount { get; set; }
    }

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.AmfSavedDeliveryAddressDto in the schema.
    /// </summary>
    [Microsoft.OData.Client.Key("Id")]
    internal partial class AmfSavedDeliveryAddressDto : Microsoft.OData.Client.BaseEntityType
    {
        /// <summary>
        /// Key("Id") names an int here, not a Guid, so a single saved address is addressed with an
        /// integer key such as SavedDeliveryAddresses(5). Deriving from BaseEntityType lets
        /// Container.AddToSavedDeliveryAddresses track it for creation.
        /// </summary>
        public virtual string GisUid { get; set; }
        public virtual Country Country { get; set; }
        public virtual string ZIPCode { get; set; }
        public virtual string Region { get; set; }
        public virtual string City { get; set; }
        public virtual string Address { get; set; }
        public virtual string ContactName { get; set; }
        public virtual string ContactPhone { get; set; }
        public virtual string ContactEmail { get; set; }
        /// <summary>
        /// IsBusiness is a plain bool, so it reads false unless set.
        /// </summary>
        public virtual bool IsBusiness { get; set; }
        public virtual int Id { get; set; }
        public virtual int Csid { get; set; }
    }

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.AmfSavedCompanyDetailsDto in the schema.
    /// </summary>
    [Microsoft.OData.Client.Key("Id")]
    internal partial class AmfSavedCompanyDetailsDto : Microsoft.OData.Client.BaseEntityType
    {
        public virtual Country Country { get; set; }
        /// <summary>
        /// Currency uses the enum above and reads None (0) when no value was set.
        /// </summary>
        public virtual Currency Currency { get; set; }
        public virtual string Kind { get; set; }
        public virtual string CompanyName { get; set; }
        public virtual string CompanyTaxId { get; set; }
        public virtual string CompanyPhone { get; set; }
        public virtual string CompanyAddress { get; set; }
        public virtual string BankName { get; set; }
        public virtual string BankAccount { get; set; }
        public virtual string BillingName { get; set; }
        public virtual string BillingPhone { get; set; }
        public virtual string BillingAddress { get; set; }
        /// <summary>
        /// The key is declared last. Key("Id") names the property by string, so declaration order
        /// does not affect which property is the key.
        /// </summary>
        public virtual int Id { get; set; }
        public virtual int Csid { get; set; }
    }

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.AmfQuoteRequestDto in the schema.
    /// </summary>
    internal partial class AmfQuoteRequestDto
    {
        public virtual System.Guid ManufacturerId { get; set; }
        public virtual string Title { get; set; }
        /// <summary>
        /// ExistingOrderId is nullable, so a request can be built with or without a reference to an
        /// existing order.
        /// </summary>
        public virtual Nullable<System.Guid> ExistingOrderId { get; set; }
        public virtual System.Collections.ObjectModel.Collection<EntityDto> Options { get; set; }
        /// <summary>
        /// SaveQuote is a plain bool and defaults to false.
        /// </summary>
        public virtual bool SaveQuote { get; set; }
    }

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.AmfDefaultOptionsRequestDto in the schema.
    /// </summary>
    internal partial class AmfDefaultOptionsRequestDto
    {
        public virtual System.Guid ManufacturerId { get; set; }
        public virtual System.Collections.ObjectModel.Collection<EntityDto> Options { get; set; }
    }

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.AmfDefaultOptionsResponseDto in the schema.
    /// </summary>
    internal partial class AmfDefaultOptionsResponseDto
    {
        public virtual System.Guid ManufacturingTemplateId { get; set; }
        /// <summary>
        /// ManufacturingProfileId is nullable while ManufacturingTemplateId is not, so a response
        /// always has a template but may lack a profile.
        /// </summary>
        public virtual Nullable<System.Guid> ManufacturingProfileId { get; set; }
        public virtual System.Collections.ObjectModel.Collection<EntityDto> DesignDrivenPcbFabOptions { get; set; }
        public virtual System.Collections.ObjectModel.Collection<EntityDto> DefaultPcbFabOptions { get; set; }
    }

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.AmfValidateOptionsRequestDto in the schema.
    /// </summary>
    internal partial class AmfValidateOptionsRequestDto
    {
        public virtual System.Guid ManufacturerId { get; set; }
        /// <summary>
        /// Same two properties as AmfDefaultOptionsRequestDto, but a separate class, so a value of
        /// one cannot be passed where the other is typed.
        /// </summary>
        public virtual System.Collections.ObjectModel.Collection<EntityDto> Options { get; set; }
    }

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.AmfValidateOptionsResponseDto in the schema.
    /// </summary>
    internal partial class AmfValidateOptionsResponseDto
    {
        /// <summary>
        /// Results nest in three levels: this list of entities, each entity's InvalidProperties,
        /// and each property's name and message.
        /// </summary>
        public virtual System.Collections.ObjectModel.Collection<AmfEntityValidationResultDto> InvalidEntities { get; set; }
    }

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.AmfEntityValidationResultDto in the schema.
    /// </summary>
    internal partial class AmfEntityValidationResultDto
    {
        /// <summary>
        /// EntityId is a Guid that identifies the entity whose properties failed.
        /// </summary>
        public virtual System.Guid EntityId { get; set; }
        public virtual System.Collections.ObjectModel.Collection<AmfEntityPropertyValidationResultDto> InvalidProperties { get; set; }
    }

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.AmfEntityPropertyValidationResultDto in the schema.
    /// </summary>
    internal partial class AmfEntityPropertyValidationResultDto
    {
        public virtual string PropertyName { get; set; }
        public virtual string ErrorMessage { get; set; }
    }

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.AmfClientSideAdapterPackageInfoDto in the schema.
    /// </summary>
    internal partial class AmfClientSideAdapterPackageInfoDto
    {
        public virtual string Platform { get; set; }
        public virtual string Version { get; set; }
        /// <summary>
        /// All package fields are strings, so Version compares as text.
        /// </summary>
        public virtual string Signature { get; set; }
        public virtual string DownloadUrl { get; set; }
        public virtual string ContentType { get; set; }
        public virtual string EntryAssembly { get; set; }
    }

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.AmfOrderItemPcbFabDto in the schema.
    /// </summary>
    internal partial class AmfOrderItemPcbFabDto : AmfOrderItemDto
    {
        /// <summary>
        /// SrcItemId and FabItemId each pair an item Guid with a revision Guid (AmfVaultItemIdDto),
        /// so each names one revision, not just an item.
        /// </summary>
        public virtual AmfVaultItemIdDto SrcItemId { get; set; }
        public virtual AmfVaultItemIdDto FabItemId { get; set; }
        public virtual string SubjectId { get; set; }
        public virtual string PackageId { get; set; }
        public virtual string PackageUrl { get; set; }
        public virtual string PackageDownloadUrl { get; set; }
        public virtual string PackageFileName { get; set; }
        public virtual string Pcb3DPreviewUrl { get; set; }
        /// <summary>
        /// IsPanel is a plain bool and defaults to false. Together with the package and preview
        /// fields, it exists only on the PcbFab variant of an order item.
        /// </summary>
        public virtual bool IsPanel { get; set; }
    }

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.AmfOrderItemPcbAsmDto in the schema.
    /// </summary>
    internal partial class AmfOrderItemPcbAsmDto : AmfOrderItemDto
    {
    }

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.AmfOrderItemBomDto in the schema.
    /// </summary>
    internal partial class AmfOrderItemBomDto : AmfOrderItemDto
    {
    }

    /// <summary>
    /// There are no comments for Melnotro.ActiveManufacturing.AmfVaultItemIdDto in the schema.
    /// </summary>
    internal partial class AmfVaultItemIdDto
    {
        /// <summary>
        /// ItemId and RevisionId are both non-nullable Guids, so every vault reference carries a
        /// value in both fields.
        /// </summary>
        public virtual System.Guid ItemId { get; set; }
        public virtual System.Guid RevisionId { get; set; }
    }

}
