/*
 * Read-write contract for full manufacturer records. The two base repository interfaces supply
 * entity access, and paired get and set calls handle the logo and each employee's avatar and QR
 * code media.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.Infrastructure.Data.Repositories;

namespace Melnotro.ActiveManufacturing.Contracts
{
	public interface IAmfServiceManufacturersRepository : IRepository<Guid, AmfManufacturerDto>, IReadOnlyRepository<Guid, AmfManufacturerDto>
    {
		Task<AmfLogoDto> GetLogo(Guid manufacturerId, CancellationToken cancellationToken = default(CancellationToken));
		/// <summary>
		/// Set calls return a plain Task with no result.
		/// </summary>
		Task SetLogo(Guid manufacturerId, AmfLogoDto logoData, CancellationToken cancellationToken = default(CancellationToken));

		/// <summary>
		/// Employee media is addressed by the pair of manufacturer id and employee id, not by the
		/// employee id alone.
		/// </summary>
		Task<AmfMediaContentDto> GetEmployeeAvatar(Guid manufacturerId, Guid employeeId, CancellationToken cancellationToken = default(CancellationToken));
		Task SetEmployeeAvatar(Guid manufacturerId, Guid employeeId, AmfMediaContentDto media, CancellationToken cancellationToken = default(CancellationToken));

		Task<AmfMediaContentDto> GetEmployeeQrCode(Guid manufacturerId, Guid employeeId, CancellationToken cancellationToken = default(CancellationToken));
		Task SetEmployeeQrCode(Guid manufacturerId, Guid employeeId, AmfMediaContentDto media, CancellationToken cancellationToken = default(CancellationToken));
    }
}
