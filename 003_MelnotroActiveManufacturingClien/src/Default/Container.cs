using System;
using Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing;
using Microsoft.OData.Client;

namespace Melnotro.ActiveManufacturing.Client.Default
{
    /// <summary>
    /// The AMF service's container: one query per entity set the repositories read and one AddTo
    /// method per set they create items in, relative to the service root it is given.
    /// </summary>
    internal class Container : DataServiceContext
    {
        public Container(Uri serviceRoot) : base(serviceRoot)
        {
        }

        public DataServiceQuery<AmfOrderDto> Orders => CreateQuery<AmfOrderDto>("Orders");
        public DataServiceQuery<AmfManufacturerDto> Manufacturers => CreateQuery<AmfManufacturerDto>("Manufacturers");
        public DataServiceQuery<AmfManufacturerInfoDto> ManufacturerInfos => CreateQuery<AmfManufacturerInfoDto>("ManufacturerInfos");
        public DataServiceQuery<AmfTaskStateDto> Tasks => CreateQuery<AmfTaskStateDto>("Tasks");
        public DataServiceQuery<AmfAttachmentDto> Attachments => CreateQuery<AmfAttachmentDto>("Attachments");
        public DataServiceQuery<AmfInvoiceDto> Invoices => CreateQuery<AmfInvoiceDto>("Invoices");
        public DataServiceQuery<AmfSavedDeliveryAddressDto> SavedDeliveryAddresses => CreateQuery<AmfSavedDeliveryAddressDto>("SavedDeliveryAddresses");
        public DataServiceQuery<AmfSavedCompanyDetailsDto> SavedCompanyDetails => CreateQuery<AmfSavedCompanyDetailsDto>("SavedCompanyDetails");

        /// <summary>The caller's own manufacturer profile (unbound function).</summary>
        public DataServiceQuerySingle<AmfManufacturerDto> GetManufacturerProfile()
            => CreateFunctionQuerySingle<AmfManufacturerDto>("", "GetManufacturerProfile", false);

        /// <summary>The accepted payment providers (unbound function).</summary>
        public DataServiceQuery<PayProviderInfoDto> GetPayProviders()
            => CreateFunctionQuery<PayProviderInfoDto>("", "GetPayProviders", false);

        /// <summary>Where and how attachments are uploaded, as named values (unbound function).</summary>
        public DataServiceQuery<AmfNamedValueDto> GetClientUploadConfiguration()
            => CreateFunctionQuery<AmfNamedValueDto>("", "GetClientUploadConfiguration", false);

        /// <summary>Starts a payment (unbound action).</summary>
        public DataServiceActionQuerySingle<PayAppResponseDto> Pay(PayAppRequestDto request)
            => new DataServiceActionQuerySingle<PayAppResponseDto>(this, "Pay", new BodyOperationParameter("request", request));

        public void AddToManufacturers(AmfManufacturerDto manufacturer) => AddObject("Manufacturers", manufacturer);
        public void AddToSavedDeliveryAddresses(AmfSavedDeliveryAddressDto address) => AddObject("SavedDeliveryAddresses", address);
        public void AddToSavedCompanyDetails(AmfSavedCompanyDetailsDto details) => AddObject("SavedCompanyDetails", details);
    }
}
