/*
 * Implements the manufacturer repository over an OData client, translating between the contract
 * DTOs and the client-side DTOs that share their names. The base class drives generic CRUD through
 * the overrides at the end, which supply keys, key filters, the Manufacturers entity set,
 * single-entity lookup, the Employees dependant and how a new entity is queued. The public methods
 * move logo, employee avatar and employee QR-code content outside that generic path. Each links
 * the caller's token with the unit of work's timeout token, opens a named read or write operation
 * scope, makes one OData call through the scope's client, and throws whatever the unit of work's
 * error handler returns.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing;
using Melnotro.ActiveManufacturing.Contracts;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.Infrastructure.Data.Repositories;
using Melnotro.Infrastructure.Linq;
using Melnotro.Infrastructure.Operations;
using AutoMapper;
using Melnotro.ActiveManufacturing.Client.Default;
using AmfManufacturerDto = Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfManufacturerDto;
using AmfLogoDto = Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfLogoDto;
using AmfMediaContentDto = Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfMediaContentDto;

namespace Melnotro.ActiveManufacturing.Client.Repositories
{
    /// <summary>
    /// The unqualified AmfManufacturerDto is the client-side type from the using alias, and
    /// Contracts.Dto.AmfManufacturerDto is the contract type. The base class is given both so it
    /// can map between them.
    /// </summary>
    internal class ManufacturersRepository :
        ClientRepositoryBase<Guid, AmfManufacturerDto, Contracts.Dto.AmfManufacturerDto>,
         IAmfServiceManufacturersRepository
    {
        public ManufacturersRepository(RemoteUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// Returns a new contract logo built from the ContentType and Data of the logo the service
        /// returns, so callers never hold the client-side type.
        /// </summary>
        public async Task<Contracts.Dto.AmfLogoDto> GetLogo(Guid manufacturerId, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                // The linked token cancels when either the caller's token or the unit of work's
                // timeout token cancels. It replaces the parameter, so the catch block also passes
                // the linked token to the error handler.
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;
                // The string names the operation for the scope. Disposing the scope at the end of
                // the using block closes it on both success and failure.
                using (var operationScope = await BeginReadOperation(@"GetLogo", cancellationToken))
                {
                    var logoDto = await operationScope.OperationContext.ODataClient.Manufacturers.ByKey(manufacturerId).GetLogo().GetValueAsync(cancellationToken);
                    return new Contracts.Dto.AmfLogoDto
                    {
                        ContentType = logoDto.ContentType,
                        Data = logoDto.Data
                    };
                }
            }
            catch (Exception ex)
            {
                // HandleError returns the exception to throw rather than throwing it, so the throw
                // here is what leaves the method.
                throw UnitOfWork.HandleError(ex, cancellationToken);
            }
        }

        /// <summary>
        /// Copies the contract logo into a client-side logo and sends it with the SetLogo action
        /// for the given manufacturer. Nothing is returned; failures surface through the error
        /// handler.
        /// </summary>
        public async Task SetLogo(Guid manufacturerId, Contracts.Dto.AmfLogoDto logoData, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;
                // Writes open their scope with BeginWriteOperation, while the Get methods use
                // BeginReadOperation.
                using (var operationScope = await BeginWriteOperation(@"SetLogo", cancellationToken))
                {
                    var commandClient = operationScope.OperationContext.ODataClient;
                    var dto = new AmfLogoDto
                    {
                        Data = logoData.Data,
                        ContentType = logoData.ContentType
                    };
                    // ExecuteAsync sends the action request, and awaiting it inside the using
                    // block keeps the scope open until the request finishes.
                    await commandClient.Manufacturers.ByKey(manufacturerId).SetLogo(dto).ExecuteAsync();
                }
            }
            catch (Exception ex)
            {
                throw UnitOfWork.HandleError(ex, cancellationToken);
            }
        }

        /// <summary>
        /// Fetches one employee's avatar through the manufacturer keyed by manufacturerId, so both
        /// ids are needed to reach it.
        /// </summary>
        public async Task<Contracts.Dto.AmfMediaContentDto> GetEmployeeAvatar(Guid manufacturerId, Guid employeeId,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;
                using (var operationScope = await BeginReadOperation(@"GetEmployeeAvatar", cancellationToken))
                {
                    var avatarContent = await operationScope.OperationContext.ODataClient.Manufacturers
                        .ByKey(manufacturerId)
                        .GetEmployeeAvatar(employeeId)
                        .GetValueAsync(cancellationToken);

                    return new Contracts.Dto.AmfMediaContentDto
                    {
                        ContentType = avatarContent.ContentType,
                        Data = avatarContent.Data
                    };
                }
            }
            catch (Exception ex)
            {
                throw UnitOfWork.HandleError(ex, cancellationToken);
            }
        }

        /// <summary>
        /// Sends an employee's avatar as client-side media content, addressed first by manufacturer
        /// and then by employee.
        /// </summary>
        public async Task SetEmployeeAvatar(Guid manufacturerId, Guid employeeId, Contracts.Dto.AmfMediaContentDto media,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;
                using (var operationScope = await BeginWriteOperation(@"SetEmployeeAvatar", cancellationToken))
                {
                    var commandClient = operationScope.OperationContext.ODataClient;
                    var dto = new AmfMediaContentDto
                    {
                        Data = media.Data,
                        ContentType = media.ContentType
                    };
                    await commandClient.Manufacturers.ByKey(manufacturerId).SetEmployeeAvatar(employeeId, dto).ExecuteAsync();
                }
            }
            catch (Exception ex)
            {
                throw UnitOfWork.HandleError(ex, cancellationToken);
            }
        }

        /// <summary>
        /// Follows the same path as GetEmployeeAvatar but calls the GetEmployeeQrCode function. The
        /// local variable is named avatarContent, yet it holds the QR-code content.
        /// </summary>
        public async Task<Contracts.Dto.AmfMediaContentDto> GetEmployeeQrCode(Guid manufacturerId, Guid employeeId,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;
                using (var operationScope = await BeginReadOperation(@"GetEmployeeQrCode", cancellationToken))
                {
                    var avatarContent = await operationScope.OperationContext.ODataClient.Manufacturers
                        .ByKey(manufacturerId)
                        .GetEmployeeQrCode(employeeId)
                        .GetValueAsync(cancellationToken);

                    return new Contracts.Dto.AmfMediaContentDto
                    {
                        ContentType = avatarContent.ContentType,
                        Data = avatarContent.Data
                    };
                }
            }
            catch (Exception ex)
            {
                throw UnitOfWork.HandleError(ex, cancellationToken);
            }
        }

        /// <summary>
        /// Sends an employee's QR code, copying Data and ContentType from the contract media into
        /// the client-side type first.
        /// </summary>
        public async Task SetEmployeeQrCode(Guid manufacturerId, Guid employeeId, Contracts.Dto.AmfMediaContentDto media,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;
                using (var operationScope = await BeginWriteOperation(@"SetEmployeeQrCode", cancellationToken))
                {
                    var commandClient = operationScope.OperationContext.ODataClient;
                    var dto = new AmfMediaContentDto
                    {
                        Data = media.Data,
                        ContentType = media.ContentType
                    };
                    await commandClient.Manufacturers.ByKey(manufacturerId).SetEmployeeQrCode(employeeId, dto).ExecuteAsync();
                }
            }
            catch (Exception ex)
            {
                throw UnitOfWork.HandleError(ex, cancellationToken);
            }
        }

        /// <summary>
        /// The base class presumably uses this fixed name wherever it needs a readable label for
        /// the item type.
        /// </summary>
        protected override string ItemTypeDisplayName
        {
            get { return @"Manufacturer"; }
        }

        /// <summary>
        /// Both key getters read Id, so the client-side and contract DTOs of one manufacturer share
        /// the same key.
        /// </summary>
        protected override Guid GetDataKey(AmfManufacturerDto data)
        {
            return data.Id;
        }

        protected override Guid GetDtoKey(Contracts.Dto.AmfManufacturerDto dto)
        {
            return dto.Id;
        }

        /// <summary>
        /// Returned as an expression rather than a delegate, so the key test can be translated into
        /// the remote query.
        /// </summary>
        protected override Expression<Func<AmfManufacturerDto, bool>> FilterByKey(Guid key)
        {
            return data => data.Id == key;
        }

        /// <summary>
        /// Filters source on the Id property against the given keys through the WherePropertyIn
        /// extension.
        /// </summary>
        protected override IQueryable<AmfManufacturerDto> FilterByKeys(IQueryable<AmfManufacturerDto> source, Guid[] keys)
        {
            return source.WherePropertyIn(keys, x => x.Id);
        }

        /// <summary>
        /// Every generic query starts from the Manufacturers entity set of the OData container.
        /// </summary>
        protected override Microsoft.OData.Client.DataServiceQuery<AmfManufacturerDto> GetDataSet(Default.Container client)
        {
            return client.Manufacturers;
        }

        /// <summary>
        /// ByKey only builds a query addressed to one entity. No request is sent until that query
        /// is executed.
        /// </summary>
        protected override Microsoft.OData.Client.DataServiceQuerySingle<AmfManufacturerDto> GetSingle
            (Microsoft.OData.Client.DataServiceQuery<AmfManufacturerDto> dataSet, Guid key)
        {
            return dataSet.ByKey(key);
        }

        /// <summary>
        /// A new array is built on each read, and it lists Employees as the one dependant
        /// navigation of a manufacturer.
        /// </summary>
        public override Expression<Func<Contracts.Dto.AmfManufacturerDto, object>>[] AllDependants
        {
            get { return new Expression<Func<Contracts.Dto.AmfManufacturerDto, object>>[] { x => x.Employees }; }
        }

        protected override Task<AmfManufacturerDto> CreateCore(IOperationScope<OperationContext> operationScope, AmfManufacturerDto data)
        {
            // AddToManufacturers only tracks the entity as added in the client context. The insert
            // request goes out when the context's changes are saved, which this method does not
            // do.
            operationScope.OperationContext.ODataClient.AddToManufacturers(data);
            // The same instance is returned, already completed, because nothing here awaits the
            // server or receives a value it assigns.
            return Task.FromResult(data);
        }
    }
}
