/*
 * Gives the base client repository the key lookup, key filters and OData entity set it needs to
 * read and write invoices by Guid id, with no behaviour of its own beyond these hooks.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing;
using Melnotro.ActiveManufacturing.Client.Default;
using Melnotro.ActiveManufacturing.Contracts;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.Infrastructure.Data.Repositories;
using Melnotro.Infrastructure.Linq;
using Microsoft.OData.Client;
using AmfInvoiceData = Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfInvoiceDto;
using AmfInvoiceDto = Melnotro.ActiveManufacturing.Contracts.Dto.AmfInvoiceDto;

namespace Melnotro.ActiveManufacturing.Client.Repositories
{
    internal class InvoicesRepository :
        ClientRepositoryBase<Guid, AmfInvoiceData, AmfInvoiceDto>,
        IAmfServiceInvoicesRepository
    {
        public InvoicesRepository(RemoteUnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        protected override string ItemTypeDisplayName { get; } = "Invoice";

        protected override Guid GetDataKey(AmfInvoiceData data) => data.Id;
        protected override Guid GetDtoKey(AmfInvoiceDto dto) => dto.Id;

        /// <summary>
        /// Single-key filter expression passed to the OData query; equality on Id.
        /// </summary>
        protected override Expression<Func<AmfInvoiceData, bool>> FilterByKey(Guid key) => data => data.Id == key;
        /// <summary>
        /// Multi-key filter built with WherePropertyIn over Id for the given key array.
        /// </summary>
        protected override IQueryable<AmfInvoiceData> FilterByKeys(IQueryable<AmfInvoiceData> source, Guid[] keys) =>
            source.WherePropertyIn(keys, x => x.Id);

        /// <summary>
        /// Binds the repository to the container's Invoices entity set; GetSingle then addresses
        /// one invoice by key within it.
        /// </summary>
        protected override DataServiceQuery<AmfInvoiceData> GetDataSet(Container client) => client.Invoices;

        protected override DataServiceQuerySingle<AmfInvoiceData> GetSingle(DataServiceQuery<AmfInvoiceData> dataSet, Guid key) =>
            dataSet.ByKey(key);
    }
}
