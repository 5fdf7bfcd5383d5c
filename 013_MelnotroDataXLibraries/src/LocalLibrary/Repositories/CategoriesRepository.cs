/*
 * Binds the shared repository logic to categories: each Category and its CategoryDto are
 * identified by their Guid Id. Every create, delete and query runs against the Categories
 * collection of the data model held by the current operation's context.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.LocalLibrary.Data;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Operations;

namespace Melnotro.Data.XLibraries.LocalLibrary.Repositories
{
    internal class CategoriesRepository : RepositoryBase<Guid, Category, CategoryDto>
    {
        public CategoriesRepository(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        protected override string ItemTypeDisplayName=> "Category";

        /// <summary>
        /// RepositoryBase calls this to build key filters and to pick the entry that is removed on
        /// delete.
        /// </summary>
        protected override Guid GetDataKey(Category data)
        {
            return data.Id;
        }

        protected override Guid GetDtoKey(CategoryDto dto)
        {
            return dto.Id;
        }

        protected override IHashedCollection<Guid, Category> GetDataCollection(
            IOperationScope<OperationContext> operationScope)
        {
            return operationScope.OperationContext.DataModel.Categories;
        }
    }
}
