/*
 * Reads manufacturer records over the OData client and exposes several per-manufacturer binary
 * resources and a package lookup. Each public call links the caller's token with the unit of
 * work's timeout token, opens a named read operation scope and issues one OData function call
 * keyed by the manufacturer id. It then converts the returned OData type into its contract
 * counterpart. Any exception, including cancellation, is passed to UnitOfWork.HandleError, and
 * whatever that returns is thrown. The protected overrides tell ClientRepositoryBase how to key,
 * filter and locate ManufacturerInfos entities, and creation is rejected.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Linq;
using Melnotro.Infrastructure.Operations;
using Microsoft.OData.Client;
using System.Threading;
using Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing;
using Melnotro.ActiveManufacturing.Client.Default;
using static Melnotro.ActiveManufacturing.Client.Mapping.Mappers;
using Melnotro.ActiveManufacturing.Contracts;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using AmfManufacturerInfoDto = Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfManufacturerInfoDto;
using AmfClientSideAdapterPackageInfoDto = Melnotro.ActiveManufacturing.Contracts.Dto.AmfClientSideAdapterPackageInfoDto;
using AmfLogoDto = Melnotro.ActiveManufacturing.Contracts.Dto.AmfLogoDto;
using AmfMediaContentDto = Melnotro.ActiveManufacturing.Contracts.Dto.AmfMediaContentDto;

namespace Melnotro.ActiveManufacturing.Client.Repositories
{
    /// <summary>
    /// The generic arguments are the key type, the OData-side entity type (aliased above to the
    /// client namespace) and the contract DTO type. Both DTO types share a simple name, so the
    /// contract one is written with its namespace.
    /// </summary>
    internal class ManufacturerInfosRepository : ClientRepositoryBase<Guid, AmfManufacturerInfoDto, Contracts.Dto.AmfManufacturerInfoDto>,
        IAmfServiceManufacturerInfosRepository
    {
        public ManufacturerInfosRepository(RemoteUnitOfWork unitOfWork)
            : base(unitOfWork)
        {}

        /// <summary>
        /// Fetches the logo through the Manufacturers entity set rather than ManufacturerInfos,
        /// using the same Guid as the key.
        /// </summary>
        public async Task<AmfLogoDto> GetLogo(Guid manufacturerId, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                // The linked token fires when either the caller cancels or the unit of work's
                // timeout elapses. It replaces the parameter, so the scope, the request and
                // HandleError all see the combined token. If linking itself throws, HandleError
                // receives the caller's original token.
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;
                using (var operationScope = await BeginReadOperation("GetLogo", cancellationToken))
                {
                    var dto = await operationScope.OperationContext.ODataClient
                        .Manufacturers.ByKey(manufacturerId)
                        .GetLogo()
                        .GetValueAsync(cancellationToken);

                    // Only ContentType and Data are carried over into the contract type.
                    return new AmfLogoDto {ContentType = dto.ContentType, Data = dto.Data};
                }
            }
            catch (Exception ex)
            {
                // The throw applies to HandleError's return value, so the caller sees whatever
                // exception that builds, not necessarily ex.
                throw UnitOfWork.HandleError(ex, cancellationToken);
            }
        }

        /// <summary>
        /// Same flow as GetLogo, with the employee id passed as the argument of the
        /// manufacturer-bound server function.
        /// </summary>
        public async Task<AmfMediaContentDto> GetEmployeeAvatar(Guid manufacturerId, Guid employeeId, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;
                using (var operationScope = await BeginReadOperation("GetEmployeeAvatar", cancellationToken))
                {
                    var dto = await operationScope.OperationContext.ODataClient
                        .Manufacturers.ByKey(manufacturerId)
                        .GetEmployeeAvatar(employeeId)
                        .GetValueAsync(cancellationToken);

                    return new AmfMediaContentDto { ContentType = dto.ContentType, Data = dto.Data };
                }
            }
            catch (Exception ex)
            {
                throw UnitOfWork.HandleError(ex, cancellationToken);
            }
        }

        /// <summary>
        /// Identical to GetEmployeeAvatar apart from the operation name and the server function
        /// called.
        /// </summary>
        public async Task<AmfMediaContentDto> GetEmployeeQrCode(Guid manufacturerId, Guid employeeId, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;
                using (var operationScope = await BeginReadOperation("GetEmployeeQrCode", cancellationToken))
                {
                    var dto = await operationScope.OperationContext.ODataClient
                        .Manufacturers.ByKey(manufacturerId)
                        .GetEmployeeQrCode(employeeId)
                        .GetValueAsync(cancellationToken);

                    return new AmfMediaContentDto { ContentType = dto.ContentType, Data = dto.Data };
                }
            }
            catch (Exception ex)
            {
                throw UnitOfWork.HandleError(ex, cancellationToken);
            }
        }

        /// <summary>
        /// Unlike the media calls, this goes through the ManufacturerInfos set. It passes platform
        /// and version straight to the server function, and no null or empty check is made here.
        /// </summary>
        public async Task<Contracts.Dto.AmfClientSideAdapterPackageInfoDto> GetClientSideAdapterPackageInfo(Guid manufacturerId, string platform, string version, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;
                using (var operationScope = await BeginReadOperation("GetClientSideAdapterPackageInfo", cancellationToken))
                {
                    var dto = await operationScope.OperationContext.ODataClient
                        .ManufacturerInfos.ByKey(manufacturerId)
                        .GetClientSideAdapterPackageInfo(platform, version)
                        .GetValueAsync(cancellationToken);

                    // Uses the shared DataToDtoMapper instead of copying fields by hand.
                    return DataToDtoMapper.Map<AmfClientSideAdapterPackageInfoDto>(dto);
                }
            }
            catch (Exception ex)
            {
                throw UnitOfWork.HandleError(ex, cancellationToken);
            }
        }



        protected override string ItemTypeDisplayName
        {
            get { return "ManufacturerInfo"; }
        }

        /// <summary>
        /// Both key accessors read Id, so an OData record and its contract copy produce the same
        /// Guid.
        /// </summary>
        protected override Guid GetDataKey(AmfManufacturerInfoDto data)
        {
            return data.Id;
        }

        protected override Guid GetDtoKey(Contracts.Dto.AmfManufacturerInfoDto dto)
        {
            return dto.Id;
        }

        protected override Expression<Func<AmfManufacturerInfoDto, bool>> FilterByKey(Guid key)
        {
            return data => data.Id == key;
        }

        /// <summary>
        /// WherePropertyIn narrows the query to records whose Id appears in keys.
        /// </summary>
        protected override IQueryable<AmfManufacturerInfoDto> FilterByKeys(IQueryable<AmfManufacturerInfoDto> source, Guid[] keys)
        {
            return source.WherePropertyIn(keys, x => x.Id);
        }

        protected override DataServiceQuery<AmfManufacturerInfoDto> GetDataSet(Container client)
        {
            return client.ManufacturerInfos;
        }

        protected override DataServiceQuerySingle<AmfManufacturerInfoDto> GetSingle(DataServiceQuery<AmfManufacturerInfoDto> dataSet, Guid key)
        {
            return dataSet.ByKey(key);
        }

        /// <summary>
        /// Manufacturer infos are read-only through this repository, and every create attempt fails
        /// here with NotSupportedException.
        /// </summary>
        protected override Task<AmfManufacturerInfoDto> CreateCore(IOperationScope<OperationContext> operationScope, AmfManufacturerInfoDto data)
        {
            throw new NotSupportedException();
        }
    }
}
