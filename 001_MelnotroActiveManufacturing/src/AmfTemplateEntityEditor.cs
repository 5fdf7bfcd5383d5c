/*
 * Lets a caller read, write, check and validate properties of manufacturing template entities by
 * id. AmfTemplateEntityProvider resolves an id by looking first in a set of editable entities and
 * then in the library, so an editable entity hides the library entity with the same id.
 * AmfTemplateEntityEditor looks entities up through that provider. Its writes are not applied to
 * the entity; they are packed into a SetTemplatePropertyArgs and passed to the application. Its
 * validation results come from the application rather than from the entity.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Melnotro.ActiveManufacturing.Libraries;
using Melnotro.ActiveManufacturing.Services;
using Melnotro.Data.XLibraries;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Mapping.AutoMapper;
using Melnotro.Infrastructure.Validation;

namespace Melnotro.ActiveManufacturing
{
    internal class AmfTemplateEntityEditor : IEntityEditor
    {
        public AmfTemplateEntityEditor(IAmfApplication app, IEntityProvider entityProvider)
        {
            App = app;
            EntityProvider = entityProvider;
        }

        internal IAmfApplication App { get; }
        internal IEntityProvider EntityProvider { get; }

        public object GetProperty(Guid entityId, string propertyName)
        {
            // Returns null when the id is unknown; otherwise the value comes from the entity's
            // Properties indexer.
            return EntityProvider.GetEntity(entityId)?.Properties[propertyName];
        }

        public async Task SetProperty(Guid entityId, string propertyName, object propertyValue)
        {
            var entity = EntityProvider.GetEntity(entityId);

            // An unknown id is ignored without error, so nothing reaches the application.
            if (entity == null)
                return;

            var args = new SetTemplatePropertyArgs(entity.Id, entity.TypeId, propertyName, propertyValue);
            await App.SetTemplateProperty(args);
        }

        public bool CanEditProperty(Guid entityId, string propertyName, bool allowOverrideDesignData = true)
        {
            var entity = EntityProvider.GetEntity(entityId);

            // Only entities whose type passes IsOfType for the option-set entity type can be
            // edited; entities with no type are rejected too.
            if (entity?.Type == null
                || !entity.Type.IsOfType(AmfOptionSet.EntityTypeId))
                return false;

            var def = entity.Type.DefaultProperties.Dictionary.GetOrDefault(propertyName);

            // The property must be declared in the type's default properties and not be marked
            // read-only.
            if (def == null || def.IsReadOnly)
                return false;

            // Looks for a design-driven option set of the same type; the first match is used, and
            // a null collection counts as none.
            var dataDrivenOption = App.DesignDrivenOptionSets
                ?.Where(x => x.TypeId == entity.TypeId)
                .FirstOrDefault();

            // With overrides disallowed, a property already supplied by that design-driven set is
            // locked; e.g. if the set has Width, CanEditProperty(id, "Width", false) is false,
            // while with true it passes.
            if (!allowOverrideDesignData && dataDrivenOption != null
                && dataDrivenOption.Properties.ContainsKey(propertyName))
                return false;

            return true;
        }

        public IValidationResult GetEntityValidationResult(Guid entityId)
        {
            if (EntityProvider.GetEntity(entityId) == null)
                return null;

            // The result does not depend on the entity: it copies the application's local result
            // and merges the remote one into it, so every known id gets the same combined result.
            var ret = new ValidationResult(((AmfApplication)App).LocalValidationResult);
            ret.Merge(((AmfApplication)App).RemoteValidationResult);

            return ret;
        }
    }

    /// <summary>
    /// Resolves entities so that editable ones take precedence over library ones with the same id.
    /// </summary>
    internal class AmfTemplateEntityProvider : IEntityProvider
    {
        private readonly IAmfLibrary amfLibrary;
        private readonly IReadOnlyHashedCollection<Guid, IEntity> editableEntities;

        public AmfTemplateEntityProvider(IAmfLibrary amfLibrary, IReadOnlyHashedCollection<Guid, IEntity> editableEntities)
        {
            this.amfLibrary = amfLibrary;
            this.editableEntities = editableEntities;
        }

        public System.Collections.Generic.IEnumerable<IEntity> GetAllEntities()
        {
            // Library entities whose id is also editable are dropped and the editable ones are
            // appended; e.g. library A, B plus editable B' yields A, B'.
            return amfLibrary.GetAllEntities().Where(x => !editableEntities.ContainsKey(x.Id))
                .Concat(editableEntities);
        }

        public System.Collections.Generic.IEnumerable<IEntity> GetEntitiesOfType(Guid typeId)
        {
            return GetAllEntities().Where(x => x.Type.IsOfType(typeId));
        }

        public IEntity GetEntity(Guid entityId)
        {
            // Falls back to the library only when no editable entity has this id.
            return editableEntities.Dictionary.GetOrDefault(entityId) ?? amfLibrary.GetEntity(entityId);
        }

        public EntityReference GetEntityReference(Guid entityId)
        {
            // An unknown id still gets a reference, built from the id alone with null as its
            // second argument.
            return GetEntity(entityId)?.Reference ?? new EntityReference(entityId, null);
        }
    }

    /// <summary>
    /// Immutable carrier of one property change, handed to IAmfApplication.SetTemplateProperty.
    /// </summary>
    public class SetTemplatePropertyArgs
    {
        public SetTemplatePropertyArgs(Guid entityId, Guid entityTypeId, string propertyName, object propertyValue)
        {
            EntityId = entityId;
            EntityTypeId = entityTypeId;
            PropertyName = propertyName;
            PropertyValue = propertyValue;
        }

        public Guid EntityId { get; }
        public Guid EntityTypeId { get; }
        public string PropertyName { get; }
        public Object PropertyValue { get; }
    }
}
