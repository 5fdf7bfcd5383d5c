namespace Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing
{
    /// <summary>
    /// Class representing containing query operations for single  entities.
    /// </summary>
    internal class AmfSavedDeliveryAddressDtoSingle : Microsoft.OData.Client.DataServiceQuerySingle<AmfSavedDeliveryAddressDto>
    {
        /// <summary>
        /// Initializes a new AmfSavedDeliveryAddressDtoSingle object.
        /// </summary>
        public AmfSavedDeliveryAddressDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path)
            : 
                base(context, path)
        {
        }
        /// <summary>
        /// Initializes a new AmfSavedDeliveryAddressDtoSingle object.
        /// </summary>
        public AmfSavedDeliveryAddressDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable)
            : 
                base(context, path, isComposable)
        {
        }
        /// <summary>
        /// Initializes a new AmfSavedDeliveryAddressDtoSingle object.
        /// </summary>
        public AmfSavedDeliveryAddressDtoSingle(Microsoft.OData.Client.DataServiceQuerySingle<AmfSavedDeliveryAddressDto> query)
            : 
                base(query)
        {
        }
    }

    /// <summary>
    /// Class representing containing query operations for single  entities.
    /// </summary>
    internal class AmfSavedCompanyDetailsDtoSingle : Microsoft.OData.Client.DataServiceQuerySingle<AmfSavedCompanyDetailsDto>
    {
        /// <summary>
        /// Initializes a new AmfSavedCompanyDetailsDtoSingle object.
        /// </summary>
        public AmfSavedCompanyDetailsDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path)
            : 
                base(context, path)
        {
        }
        /// <summary>
        /// Initializes a new AmfSavedCompanyDetailsDtoSingle object.
        /// </summary>
        public AmfSavedCompanyDetailsDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable)
            : 
                base(context, path, isComposable)
        {
        }
        /// <summary>
        /// Initializes a new AmfSavedCompanyDetailsDtoSingle object.
        /// </summary>
        public AmfSavedCompanyDetailsDtoSingle(Microsoft.OData.Client.DataServiceQuerySingle<AmfSavedCompanyDetailsDto> query)
            : 
                base(query)
        {
        }
    }

    /// <summary>
    /// Class representing containing query operations for single  entities.
    /// </summary>
    internal class AmfManufacturerInfoDtoSingle : Microsoft.OData.Client.DataServiceQuerySingle<AmfManufacturerInfoDto>
    {
        /// <summary>
        /// Initializes a new AmfManufacturerInfoDtoSingle object.
        /// </summary>
        public AmfManufacturerInfoDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path)
            : 
                base(context, path)
        {
        }
        /// <summary>
        /// Initializes a new AmfManufacturerInfoDtoSingle object.
        /// </summary>
        public AmfManufacturerInfoDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable)
            : 
                base(context, path, isComposable)
        {
        }
        /// <summary>
        /// Initializes a new AmfManufacturerInfoDtoSingle object.
        /// </summary>
        public AmfManufacturerInfoDtoSingle(Microsoft.OData.Client.DataServiceQuerySingle<AmfManufacturerInfoDto> query)
            : 
                base(query)
        {
        }
    }

    /// <summary>
    /// Class representing containing query operations for single  entities.
    /// </summary>
    internal class AmfManufacturerDtoSingle : Microsoft.OData.Client.DataServiceQuerySingle<AmfManufacturerDto>
    {
        /// <summary>
        /// Initializes a new AmfManufacturerDtoSingle object.
        /// </summary>
        public AmfManufacturerDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path)
            : 
                base(context, path)
        {
        }
        /// <summary>
        /// Initializes a new AmfManufacturerDtoSingle object.
        /// </summary>
        public AmfManufacturerDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable)
            : 
                base(context, path, isComposable)
        {
        }
        /// <summary>
        /// Initializes a new AmfManufacturerDtoSingle object.
        /// </summary>
        public AmfManufacturerDtoSingle(Microsoft.OData.Client.DataServiceQuerySingle<AmfManufacturerDto> query)
            : 
                base(query)
        {
        }
    }

    /// <summary>
    /// Class representing containing query operations for single  entities.
    /// </summary>
    internal class AmfInvoiceDtoSingle : Microsoft.OData.Client.DataServiceQuerySingle<AmfInvoiceDto>
    {
        /// <summary>
        /// Initializes a new AmfInvoiceDtoSingle object.
        /// </summary>
        public AmfInvoiceDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path)
            : 
                base(context, path)
        {
        }
        /// <summary>
        /// Initializes a new AmfInvoiceDtoSingle object.
        /// </summary>
        public AmfInvoiceDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable)
            : 
                base(context, path, isComposable)
        {
        }
        /// <summary>
        /// Initializes a new AmfInvoiceDtoSingle object.
        /// </summary>
        public AmfInvoiceDtoSingle(Microsoft.OData.Client.DataServiceQuerySingle<AmfInvoiceDto> query)
            : 
                base(query)
        {
        }
    }

    /// <summary>
    /// Class representing containing query operations for single  entities.
    /// </summary>
    internal class AmfAttachmentDtoSingle : Microsoft.OData.Client.DataServiceQuerySingle<AmfAttachmentDto>
    {
        /// <summary>
        /// Initializes a new AmfAttachmentDtoSingle object.
        /// </summary>
        public AmfAttachmentDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path)
            : 
                base(context, path)
        {
        }
        /// <summary>
        /// Initializes a new AmfAttachmentDtoSingle object.
        /// </summary>
        public AmfAttachmentDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable)
            : 
                base(context, path, isComposable)
        {
        }
        /// <summary>
        /// Initializes a new AmfAttachmentDtoSingle object.
        /// </summary>
        public AmfAttachmentDtoSingle(Microsoft.OData.Client.DataServiceQuerySingle<AmfAttachmentDto> query)
            : 
                base(query)
        {
        }
    }
}
