/*
 * Gives the OData client context one query property and one AddTo method per entity set. Each
 * query property calls CreateQuery on every access, so every caller composes its own query. The
 * AddTo methods only queue new objects in the context's change tracking; they are sent when the
 * context saves its changes. Set names are passed as literal strings, so they have to match the
 * names of the service's sets.
 */
using System;
using Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries;
using Microsoft.OData.Client;

namespace Melnotro.Data.XLibraries.Client.Default
{
    /// <summary>
    /// The XLib service's container: one query per entity set the repositories read and one AddTo
    /// method per set they create items in. The sets are relative to the service root it is given
    /// (a directory's or a library's address).
    /// </summary>
    internal class Container : DataServiceContext
    {
        /// <summary>
        /// The service root is handed to DataServiceContext, and all set names are resolved against
        /// it.
        /// </summary>
        public Container(Uri serviceRoot) : base(serviceRoot)
        {
        }

        /// <summary>
        /// There is no AddTo method for Libraries, so libraries cannot be created through this
        /// context.
        /// </summary>
        public DataServiceQuery<LibraryInfoDto> Libraries => CreateQuery<LibraryInfoDto>("Libraries");
        public DataServiceQuery<LibraryKindDto> LibraryKinds => CreateQuery<LibraryKindDto>("LibraryKinds");
        public DataServiceQuery<LibraryDependencyDto> Dependencies => CreateQuery<LibraryDependencyDto>("Dependencies");
        public DataServiceQuery<CategoryDto> Categories => CreateQuery<CategoryDto>("Categories");
        public DataServiceQuery<EnumTypeDto> EnumTypes => CreateQuery<EnumTypeDto>("EnumTypes");
        public DataServiceQuery<TypeDto> Types => CreateQuery<TypeDto>("Types");
        public DataServiceQuery<EnumTypeExtensionDto> EnumTypeExtensions => CreateQuery<EnumTypeExtensionDto>("EnumTypeExtensions");
        public DataServiceQuery<TypeExtensionDto> TypeExtensions => CreateQuery<TypeExtensionDto>("TypeExtensions");
        public DataServiceQuery<EntityDto> Entities => CreateQuery<EntityDto>("Entities");
        public DataServiceQuery<EntityExtensionDto> EntityExtensions => CreateQuery<EntityExtensionDto>("EntityExtensions");

        /// <summary>
        /// AddObject throws if the context already tracks the same object, so an item cannot be
        /// queued twice.
        /// </summary>
        public void AddToLibraryKinds(LibraryKindDto libraryKind) => AddObject("LibraryKinds", libraryKind);
        public void AddToDependencies(LibraryDependencyDto dependency) => AddObject("Dependencies", dependency);
        public void AddToCategories(CategoryDto category) => AddObject("Categories", category);
        public void AddToEnumTypes(EnumTypeDto enumType) => AddObject("EnumTypes", enumType);
        public void AddToTypes(TypeDto type) => AddObject("Types", type);
        public void AddToEnumTypeExtensions(EnumTypeExtensionDto enumTypeExtension) => AddObject("EnumTypeExtensions", enumTypeExtension);
        public void AddToTypeExtensions(TypeExtensionDto typeExtension) => AddObject("TypeExtensions", typeExtension);
        public void AddToEntities(EntityDto entity) => AddObject("Entities", entity);
        public void AddToEntityExtensions(EntityExtensionDto entityExtension) => AddObject("EntityExtensions", entityExtension);
    }
}
