using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.Infrastructure.Data.Repositories;

namespace Melnotro.ActiveManufacturing.Contracts
{
	/// <summary>
	/// Delivery addresses the user saved, keyed by their int id. New ones can be created.
	/// </summary>
	public interface IAmfServiceSavedDeliveryAddressRepository : IRepository<int, AmfSavedDeliveryAddressDto>
    {
    }
}
