/*
 * Repository for type extensions, keyed by Guid Id on both data and DTO and stored in the
 * TypeExtensions collection of the current operation's data model. Creation, deletion and querying
 * come from RepositoryBase.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.LocalLibrary.Data;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Operations;

namespace Melnotro.Data.XLibraries.LocalLibrary.Repositories
{
    internal class TypeExtensionsRepository : RepositoryBase<Guid, TypeExtension, TypeExtensionDto>
    {
        public TypeExtensionsRepository(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        protected override string ItemTypeDisplayName=> "TypeExtension";

        /// <summary>
        /// This key is used by FilterByKey, FilterByKeys and DeleteCore in RepositoryBase to find
        /// or remove the item.
        /// </summary>
        protected override Guid GetDataKey(TypeExtension data)
        {
            return data.Id;
        }

        protected override Guid GetDtoKey(TypeExtensionDto dto)
        {
            return dto.Id;
        }

        protected override IHashedCollection<Guid, TypeExtension> GetDataCollection(
            IOperationScope<OperationContext> operationScope)
        {
            return operationScope.OperationContext.DataModel.TypeExtensions;
        }
    }
}
