using System;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.Infrastructure.Data.Repositories;

namespace Melnotro.ActiveManufacturing.Contracts
{
	/// <summary>
	/// Read-only view of invoices, keyed by invoice id.
	/// </summary>
	public interface IAmfServiceInvoicesRepository : IReadOnlyRepository<Guid, AmfInvoiceDto>
    {
    }
}
