/*
 * Repository for entity extensions, which have no single id. Each one is keyed by the pair of its
 * entity id and its type extension id, and is stored in the EntityExtensions collection of the
 * operation's data model.
 */
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.LocalLibrary.Data;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Operations;

namespace Melnotro.Data.XLibraries.LocalLibrary.Repositories
{
    internal class EntityExtensionsRepository :
        RepositoryBase<EntityExtensionId, EntityExtension, EntityExtensionDto>
    {
        public EntityExtensionsRepository(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        protected override string ItemTypeDisplayName=> "EntityExtension";

        /// <summary>
        /// A new EntityExtensionId is built on each call. Key filters, deletes and the HashSet in
        /// FilterByKeys therefore depend on that type's own Equals and GetHashCode to recognise
        /// equal pairs.
        /// </summary>
        protected override EntityExtensionId GetDataKey(EntityExtension data)
        {
            return new EntityExtensionId(data.EntityId, data.TypeExtensionId);
        }

        protected override EntityExtensionId GetDtoKey(EntityExtensionDto dto)
        {
            return new EntityExtensionId(dto.EntityId, dto.TypeExtensionId);
        }

        protected override IHashedCollection<EntityExtensionId, EntityExtension> GetDataCollection(
            IOperationScope<OperationContext> operationScope)
        {
            return operationScope.OperationContext.DataModel.EntityExtensions;
        }
    }
}
