/*
 * Read-only contract for public manufacturer information. It offers base repository lookups of
 * AmfManufacturerInfoDto, plus logo, employee avatar and QR code media, and client-side adapter
 * package details for a given platform and version.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.Infrastructure.Data.Repositories;

namespace Melnotro.ActiveManufacturing.Contracts
{
	public interface IAmfServiceManufacturerInfosRepository : IReadOnlyRepository<Guid, AmfManufacturerInfoDto>
    {
		Task<AmfLogoDto> GetLogo(Guid manufacturerId, CancellationToken cancellationToken = default(CancellationToken));
		Task<AmfMediaContentDto> GetEmployeeAvatar(Guid manufacturerId, Guid employeeId, CancellationToken cancellationToken = default(CancellationToken));
		Task<AmfMediaContentDto> GetEmployeeQrCode(Guid manufacturerId, Guid employeeId, CancellationToken cancellationToken = default(CancellationToken));
		/// <summary>
		/// Platform and version are free strings; the interface sets no format for them.
		/// </summary>
		Task<AmfClientSideAdapterPackageInfoDto> GetClientSideAdapterPackageInfo(Guid manufacturerId, string platform, string version, CancellationToken cancellationToken = default(CancellationToken));
	}
}
