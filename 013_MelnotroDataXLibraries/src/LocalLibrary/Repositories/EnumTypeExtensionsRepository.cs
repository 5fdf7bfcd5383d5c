/*
 * Repository for enum type extensions, keyed by Guid Id on both data and DTO and backed by the
 * EnumTypeExtensions collection of the current operation's data model. Creation, deletion and
 * querying come from RepositoryBase.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.LocalLibrary.Data;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Operations;

namespace Melnotro.Data.XLibraries.LocalLibrary.Repositories
{
    internal class EnumTypeExtensionsRepository : RepositoryBase<Guid, EnumTypeExtension, EnumTypeExtensionDto>
    {
        public EnumTypeExtensionsRepository(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        protected override string ItemTypeDisplayName=> "EnumTypeExtension";

        /// <summary>
        /// This key is used by FilterByKey, FilterByKeys and DeleteCore in RepositoryBase to find
        /// or remove the item.
        /// </summary>
        protected override Guid GetDataKey(EnumTypeExtension data)
        {
            return data.Id;
        }

        protected override Guid GetDtoKey(EnumTypeExtensionDto dto)
        {
            return dto.Id;
        }

        protected override IHashedCollection<Guid, EnumTypeExtension> GetDataCollection(
            IOperationScope<OperationContext> operationScope)
        {
            return operationScope.OperationContext.DataModel.EnumTypeExtensions;
        }
    }
}
