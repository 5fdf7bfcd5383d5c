// Proxy types of the XLib service's entity, type extension and library kind sets that the other proxy files,
// the repositories and the mapping profiles name and that none of them declares; members as in the matching
// data contracts of Melnotro.Data.XLibraries.DataContracts.
namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries {

    /// <summary>
    /// A keyed entity type: deriving from BaseEntityType and the Id key let the OData context track
    /// it and address it by Id.
    /// </summary>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.OriginalNameAttribute("LibraryKindDto")]
    internal class LibraryKindDto : Microsoft.OData.Client.BaseEntityType {
        [Microsoft.OData.Client.OriginalNameAttribute("Id")]
        public virtual System.Guid Id { get; set; }

        [Microsoft.OData.Client.OriginalNameAttribute("Name")]
        public virtual string Name { get; set; }

        [Microsoft.OData.Client.OriginalNameAttribute("IsReadOnly")]
        public virtual bool IsReadOnly { get; set; }
    }

    /// <summary>
    /// No key and no entity base class, so it is only a value embedded in the Properties
    /// collections of entities and extensions. Each entry pairs a property name with a ValueDto.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("PropertyValueDto")]
    internal class PropertyValueDto {
        [Microsoft.OData.Client.OriginalNameAttribute("Name")]
        public virtual string Name { get; set; }

        [Microsoft.OData.Client.OriginalNameAttribute("Value")]
        public virtual ValueDto Value { get; set; }
    }

    /// <summary>
    /// Properties starts as an empty collection, so a newly created entity never has a null
    /// Properties collection unless one is assigned. Nothing here prevents two entries with the
    /// same Name. A null CategoryId means the entity has no category.
    /// </summary>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.OriginalNameAttribute("EntityDto")]
    internal class EntityDto : Microsoft.OData.Client.BaseEntityType {
        [Microsoft.OData.Client.OriginalNameAttribute("Id")]
        public virtual System.Guid Id { get; set; }

        [Microsoft.OData.Client.OriginalNameAttribute("TypeId")]
        public virtual System.Guid TypeId { get; set; }

        [Microsoft.OData.Client.OriginalNameAttribute("CategoryId")]
        public virtual System.Nullable<System.Guid> CategoryId { get; set; }

        [Microsoft.OData.Client.OriginalNameAttribute("RevisionId")]
        public virtual int RevisionId { get; set; }

        [Microsoft.OData.Client.OriginalNameAttribute("Properties")]
        public virtual System.Collections.ObjectModel.Collection<PropertyValueDto> Properties { get; set; } = new System.Collections.ObjectModel.Collection<PropertyValueDto>();
    }

    /// <summary>
    /// The same fields as EntityDto, but with no key and a nullable Id. It is the Item carried by
    /// Revision_1OfEntityDataDto.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("EntityDataDto")]
    internal class EntityDataDto {
        [Microsoft.OData.Client.OriginalNameAttribute("Id")]
        public virtual System.Nullable<System.Guid> Id { get; set; }

        [Microsoft.OData.Client.OriginalNameAttribute("TypeId")]
        public virtual System.Guid TypeId { get; set; }

        [Microsoft.OData.Client.OriginalNameAttribute("CategoryId")]
        public virtual System.Nullable<System.Guid> CategoryId { get; set; }

        [Microsoft.OData.Client.OriginalNameAttribute("RevisionId")]
        public virtual int RevisionId { get; set; }

        [Microsoft.OData.Client.OriginalNameAttribute("Properties")]
        public virtual System.Collections.ObjectModel.Collection<PropertyValueDto> Properties { get; set; } = new System.Collections.ObjectModel.Collection<PropertyValueDto>();
    }

    /// <summary>
    /// Has no Id of its own. The pair of EntityId and TypeExtensionId is what names the extension.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("EntityExtensionDataDto")]
    internal class EntityExtensionDataDto {
        [Microsoft.OData.Client.OriginalNameAttribute("EntityId")]
        public virtual System.Guid EntityId { get; set; }

        [Microsoft.OData.Client.OriginalNameAttribute("TypeExtensionId")]
        public virtual System.Guid TypeExtensionId { get; set; }

        [Microsoft.OData.Client.OriginalNameAttribute("RevisionId")]
        public virtual int RevisionId { get; set; }

        [Microsoft.OData.Client.OriginalNameAttribute("Properties")]
        public virtual System.Collections.ObjectModel.Collection<PropertyValueDto> Properties { get; set; } = new System.Collections.ObjectModel.Collection<PropertyValueDto>();
    }

    /// <summary>
    /// Unlike entities, its Properties holds PropertyDto items, not PropertyValueDto.
    /// ExtendedTypeId names the type it extends.
    /// </summary>
    [Microsoft.OData.Client.KeyAttribute("Id")]
    [Microsoft.OData.Client.OriginalNameAttribute("TypeExtensionDto")]
    internal class TypeExtensionDto : Microsoft.OData.Client.BaseEntityType {
        [Microsoft.OData.Client.OriginalNameAttribute("Id")]
        public virtual System.Guid Id { get; set; }

        [Microsoft.OData.Client.OriginalNameAttribute("ExtendedTypeId")]
        public virtual System.Guid ExtendedTypeId { get; set; }

        [Microsoft.OData.Client.OriginalNameAttribute("Properties")]
        public virtual System.Collections.ObjectModel.Collection<PropertyDto> Properties { get; set; } = new System.Collections.ObjectModel.Collection<PropertyDto>();
    }

    /// <summary>
    /// Wraps one TypeExtensionDataDto with the change set id, date and user id of that revision.
    /// OriginalName maps the service's name for this type onto the class.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("Revision_1OfTypeExtensionDataDto")]
    internal class Revision_1OfTypeExtensionDataDto {
        [Microsoft.OData.Client.OriginalNameAttribute("Item")]
        public virtual TypeExtensionDataDto Item { get; set; }

        [Microsoft.OData.Client.OriginalNameAttribute("ChangeSetId")]
        public virtual int ChangeSetId { get; set; }

        [Microsoft.OData.Client.OriginalNameAttribute("Date")]
        public virtual System.DateTimeOffset Date { get; set; }

        [Microsoft.OData.Client.OriginalNameAttribute("UserId")]
        public virtual string UserId { get; set; }
    }

    /// <summary>
    /// The same wrapper shape as the type extension revision, holding an EntityDataDto as its Item.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("Revision_1OfEntityDataDto")]
    internal class Revision_1OfEntityDataDto {
        [Microsoft.OData.Client.OriginalNameAttribute("Item")]
        public virtual EntityDataDto Item { get; set; }

        [Microsoft.OData.Client.OriginalNameAttribute("ChangeSetId")]
        public virtual int ChangeSetId { get; set; }

        [Microsoft.OData.Client.OriginalNameAttribute("Date")]
        public virtual System.DateTimeOffset Date { get; set; }

        [Microsoft.OData.Client.OriginalNameAttribute("UserId")]
        public virtual string UserId { get; set; }
    }

    /// <summary>
    /// A query for one LibraryKindDto at a path. The three constructors forward to the base: by
    /// context and path, with an explicit composability flag, or by copying another single query.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("LibraryKindDtoSingle")]
    internal class LibraryKindDtoSingle : Microsoft.OData.Client.DataServiceQuerySingle<LibraryKindDto> {
        public LibraryKindDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path) : base(context, path) { }
        public LibraryKindDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable) : base(context, path, isComposable) { }
        public LibraryKindDtoSingle(Microsoft.OData.Client.DataServiceQuerySingle<LibraryKindDto> query) : base(query) { }
    }

    /// <summary>
    /// LibraryUnitOfWork builds this with an empty path, so it addresses the service root itself,
    /// and calls the library's bound GetCaps on it.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("LibraryInfoDtoSingle")]
    internal class LibraryInfoDtoSingle : Microsoft.OData.Client.DataServiceQuerySingle<LibraryInfoDto> {
        public LibraryInfoDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path) : base(context, path) { }
        public LibraryInfoDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable) : base(context, path, isComposable) { }
        public LibraryInfoDtoSingle(Microsoft.OData.Client.DataServiceQuerySingle<LibraryInfoDto> query) : base(query) { }
    }

    /// <summary>
    /// A query for one EntityDto at a path, with the same three forwarding constructors.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("EntityDtoSingle")]
    internal class EntityDtoSingle : Microsoft.OData.Client.DataServiceQuerySingle<EntityDto> {
        public EntityDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path) : base(context, path) { }
        public EntityDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable) : base(context, path, isComposable) { }
        public EntityDtoSingle(Microsoft.OData.Client.DataServiceQuerySingle<EntityDto> query) : base(query) { }
    }

    /// <summary>
    /// A query for one EntityExtensionDto at a path, with the same three forwarding constructors.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("EntityExtensionDtoSingle")]
    internal class EntityExtensionDtoSingle : Microsoft.OData.Client.DataServiceQuerySingle<EntityExtensionDto> {
        public EntityExtensionDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path) : base(context, path) { }
        public EntityExtensionDtoSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable) : base(context, path, isComposable) { }
        public EntityExtensionDtoSingle(Microsoft.OData.Client.DataServiceQuerySingle<EntityExtensionDto> query) : base(query) { }
    }
}
